using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using GTA;

namespace ZalvoRia
{
	/// <summary>
	/// Does the script hook's part: creates the script once, then carries out one host event for
	/// each line of standard input. Run it from the game's folder (the repository's root).
	/// </summary>
	static class Program
	{
		static void Main(string[] args)
		{
			if (args.Length == 2)
				Game.Resolution = new Size(int.Parse(args[0]), int.Parse(args[1]));
			var script = new GTA_5_HUD();
			string line;
			while ((line = Console.ReadLine()) != null)
			{
				// Spaces and tabs both separate words, and runs of them count as one, so "give
				// SMG_MP5 90 30 30" gives five words.
				string[] words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
				if (words.Length == 0 || words[0].StartsWith("#"))
					continue;
				// Only format, argument and index errors are caught, so a short line such as "give
				// SMG_MP5" or an unknown name is reported and the loop goes on; any other
				// exception ends the program.
				try
				{
					Run(script, words);
				}
				catch (Exception ex) when (ex is FormatException || ex is ArgumentException || ex is IndexOutOfRangeException)
				{
					Console.WriteLine("cannot read \"" + line + "\": " + ex.Message);
				}
			}
		}

		/// <summary>
		/// Each case reads its own fixed word positions, so a missing word surfaces as
		/// IndexOutOfRangeException for Main to report.
		/// </summary>
		static void Run(GTA_5_HUD script, string[] words)
		{
			Ped ped = script.Player.Character;
			switch (words[0])
			{
				case "give":
					ped.Weapons.Give(Name<Weapon>(words[1]), Number(words[2]), Number(words[3]), Number(words[4]));
					break;
				case "hold":
					Weapon weapon = Name<Weapon>(words[1]);
					// FromType answers with a weapon of another type when the ped does not own
					// this one, and the comparison goes through Items.Weapon's implicit conversion
					// to its type.
					if (ped.Weapons.FromType(weapon) != weapon)
						throw new ArgumentException("the player does not own " + weapon);
					ped.Weapons.Select(weapon);
					break;
				case "set":
					bool value = bool.Parse(words[2]);
					switch (words[1])
					{
						case "isAlive": ped.isAlive = value; break;
						case "isDead": ped.isDead = value; break;
						case "isInWater": ped.isInWater = value; break;
						case "isOnFire": ped.isOnFire = value; break;
						case "isRagdoll": ped.isRagdoll = value; break;
						default: throw new ArgumentException("no flag " + words[1]);
					}
					break;
				case "down":
				case "up":
					bool down = words[0] == "down";
					// A GameKey name is tried first and held in Game's set; any other name must be
					// a Keys member and goes through Press or Release, so the script's KeyDown or
					// KeyUp handlers run.
					if (Enum.IsDefined(typeof(GameKey), words[1]))
					{
						if (down)
							Game.HeldGameKeys.Add(Name<GameKey>(words[1]));
						else
							Game.HeldGameKeys.Remove(Name<GameKey>(words[1]));
					}
					else if (down)
						script.Press(Name<Keys>(words[1]));
					else
						script.Release(Name<Keys>(words[1]));
					break;
				case "mouse":
					// The movement stays set for every later frame until another mouse line
					// changes it.
					Game.Mouse.MovementPixel = new Point(Number(words[1]), Number(words[2]));
					break;
				case "tick":
					script.DoTick();
					break;
				case "frame":
					script.DoFrame();
					break;
				case "show":
					Console.WriteLine("time scale " + Game.TimeScale.ToString(CultureInfo.InvariantCulture) + ", weapon switching " + (ped.BlockWeaponSwitching ? "blocked" : "free") + ", holds " + ped.Weapons.CurrentType);
					foreach (var owned in ped.Weapons.Owned)
						Console.WriteLine("  owns " + owned.Type + ": ammo " + owned.Ammo + ", clip " + owned.AmmoInClip + " of " + owned.MaxAmmoInClip);
					break;
				default:
					throw new ArgumentException("no event " + words[0]);
			}
		}

		static T Name<T>(string name) where T : struct
		{
			// IsDefined checks names only and is case-sensitive, so numeric text such as "5",
			// which Enum.Parse alone would accept, is refused.
			if (!Enum.IsDefined(typeof(T), name))
				throw new ArgumentException("no " + typeof(T).Name + " " + name);
			return (T)Enum.Parse(typeof(T), name);
		}

		static int Number(string text)
		{
			// The invariant culture makes the reading independent of the machine's locale.
			return int.Parse(text, CultureInfo.InvariantCulture);
		}
	}
}
