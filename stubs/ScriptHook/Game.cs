// A plain stand-in for the game: screen, time scale, mouse and game keys, all set by the host.
using System.Collections.Generic;
using System.Drawing;
using System.Threading;

namespace GTA
{
	public static class Game
	{
		public static Size Resolution { get; set; } = new Size(1920, 1080);
		public static float TimeScale { get; set; } = 1f;
		public static Mouse Mouse { get; } = new Mouse();
		/// <summary>The game keys the host holds down.</summary>
		public static HashSet<GameKey> HeldGameKeys { get; } = new HashSet<GameKey>();

		public static bool isGameKeyPressed(GameKey key)
		{
			return HeldGameKeys.Contains(key);
		}

		public static void WaitInCurrentScript(int ms)
		{
			Thread.Sleep(ms);
		}
	}

	public class Mouse
	{
		/// <summary>The mouse's movement in pixels since the last frame.</summary>
		public Point MovementPixel { get; set; }
	}
}
