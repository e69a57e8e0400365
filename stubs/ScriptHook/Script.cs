// A plain stand-in for the game's .NET script hook: the base class of a script and its events.
// The host (the start, the tests) raises the events and holds keys through Press, Release,
// DoTick and DoFrame.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace GTA
{
	public class KeyEventArgs : EventArgs
	{
		public KeyEventArgs(Keys key) { Key = key; }
		public Keys Key { get; }
	}

	public class GraphicsEventArgs : EventArgs
	{
		public GraphicsEventArgs(Graphics graphics) { Graphics = graphics; }
		public Graphics Graphics { get; }
	}

	public abstract class Script
	{
		private readonly HashSet<Keys> heldKeys = new HashSet<Keys>();

		public event EventHandler Tick;
		public event EventHandler<KeyEventArgs> KeyDown;
		public event EventHandler<KeyEventArgs> KeyUp;
		public event EventHandler<GraphicsEventArgs> PerFrameDrawing;

		/// <summary>The settings file of the script's own name: scripts/NAME.ini.</summary>
		protected Script()
		{
			Settings = SettingsFile.Open(GetType().Name);
		}

		public Player Player { get; } = new Player();
		protected SettingsFile Settings { get; }

		protected void Wait(int ms)
		{
			Thread.Sleep(ms);
		}

		/// <summary>True while the host holds the key down.</summary>
		protected bool isKeyPressed(Keys key)
		{
			return heldKeys.Contains(key);
		}

		/// <summary>The host holds the key down and raises KeyDown.</summary>
		public void Press(Keys key)
		{
			heldKeys.Add(key);
			KeyDown?.Invoke(this, new KeyEventArgs(key));
		}

		/// <summary>The host lets the key go and raises KeyUp.</summary>
		public void Release(Keys key)
		{
			heldKeys.Remove(key);
			KeyUp?.Invoke(this, new KeyEventArgs(key));
		}

		public void DoTick()
		{
			Tick?.Invoke(this, EventArgs.Empty);
		}

		public void DoFrame()
		{
			PerFrameDrawing?.Invoke(this, new GraphicsEventArgs(new Graphics()));
		}
	}
}
