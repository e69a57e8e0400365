// A plain stand-in for the script hook's calls of the game's natives: nothing is carried out.
// Each call prints one line with the native's name and its arguments, the ped as the player.
using System;
using System.Globalization;
using System.Linq;

namespace GTA.Native
{
	public static class Function
	{
		public static void Call(string name, params object[] arguments)
		{
			Console.WriteLine("native " + name + "(" + string.Join(", ", arguments.Select(Show)) + ")");
		}

		/// <summary>Answers GET_ASPECT_RATIO with the resolution's width over its height.</summary>
		public static T Call<T>(string name, params object[] arguments)
		{
			Call(name, arguments);
			if (name == "GET_ASPECT_RATIO")
				return (T)(object)((float)Game.Resolution.Width / Game.Resolution.Height);
			return default(T);
		}

		private static string Show(object argument)
		{
			if (argument is Ped)
				return "Player";
			if (argument is float number)
				return Graphics.N(number);
			return Convert.ToString(argument, CultureInfo.InvariantCulture);
		}
	}
}
