// A plain stand-in for the game's drawing: nothing is rendered. Each call prints one line on
// standard output that says what is drawn, where, how large, turned by how much, in which
// colour, with its text. Positions are in the units of Scaling.
using System;
using System.Drawing;
using System.Globalization;

namespace GTA
{
	public class Graphics
	{
		public FontScaling Scaling { get; set; } = FontScaling.ScreenUnits;

		public void DrawText(string text, float x, float y)
		{
			Print("text \"" + text + "\" at " + Xy(x, y) + " size default colour default");
		}

		public void DrawText(string text, RectangleF rectangle, TextAlignment alignment, Color color, Font font)
		{
			Print("text \"" + text + "\" at " + Xy(rectangle.X, rectangle.Y) + " size " + N(font.Size) + " " + font.Scaling + " align " + alignment + " colour " + color.Name);
		}

		public void DrawSprite(Texture texture, float x, float y, float width, float height, float rotation)
		{
			DrawSprite(texture, x, y, width, height, rotation, Color.White);
		}

		public void DrawSprite(Texture texture, float x, float y, float width, float height, float rotation, Color color)
		{
			Print("sprite #" + texture.Id + " at " + Xy(x, y) + " size " + Xy(width, height) + " turned " + N(rotation) + " colour " + color.Name);
		}

		public void DrawRectangle(float x, float y, float width, float height, Color color)
		{
			Print("rectangle at " + Xy(x, y) + " size " + Xy(width, height) + " colour " + color.Name);
		}

		private void Print(string line)
		{
			Console.WriteLine("draw " + line + " in " + Scaling);
		}

		private static string Xy(float x, float y)
		{
			return N(x) + "," + N(y);
		}

		internal static string N(float value)
		{
			return value.ToString("0.####", CultureInfo.InvariantCulture);
		}
	}

	/// <summary>A picture loaded from a file's bytes, numbered in the order textures are made.</summary>
	public class Texture
	{
		private static int count;

		public Texture(byte[] data)
		{
			Id = ++count;
		}

		public int Id { get; }
	}

	public class Font
	{
		public Font(float size, FontScaling scaling, bool bold, bool italic)
		{
			Size = size;
			Scaling = scaling;
		}

		public float Size { get; }
		public FontScaling Scaling { get; }
	}

	public class AnimationSet
	{
		public AnimationSet(string name) { Name = name; }
		public string Name { get; }
	}
}
