using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using GTA;
using Xunit;

// The stand-in's state (the game, the console) is shared: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZalvoRia
{
	/// <summary>
	/// Drives the script through the stand-in as the hook does, with the project's own scripts/
	/// folder beside the build's output as the game's folder, and reads what the stand-in prints.
	/// </summary>
	public class WheelTests : IDisposable
	{
		/// <summary>
		/// The build's output folder holds the project's scripts/ folder and acts as the game's
		/// folder unless UseGameFolder changes the current directory.
		/// </summary>
		private readonly string home = AppDomain.CurrentDomain.BaseDirectory;
		private readonly TextWriter console = Console.Out;
		private readonly StringWriter output = new StringWriter();
		/// <summary>
		/// This is set only by UseGameFolder, and Dispose deletes it with everything in it.
		/// </summary>
		private string gameFolder;

		public WheelTests()
		{
			// The script's settings file is opened relative to the current directory, so each test
			// starts from the output folder.
			Directory.SetCurrentDirectory(home);
			// Game is static and shared, so values a former test changed, such as a slowed time
			// scale, another resolution or held keys, are put back here.
			Game.TimeScale = 1f;
			Game.Resolution = new Size(1920, 1080);
			Game.Mouse.MovementPixel = Point.Empty;
			Game.HeldGameKeys.Clear();
			Console.SetOut(output);
		}

		public void Dispose()
		{
			Console.SetOut(console);
			// Leaving the temporary folder first means the process is no longer inside it when it
			// is deleted.
			Directory.SetCurrentDirectory(home);
			if (gameFolder != null)
				Directory.Delete(gameFolder, true);
		}

		/// <summary>A temporary game folder with copies of the project's pictures, but one, and this ini.</summary>
		private void UseGameFolder(string ini, string withoutPicture = null)
		{
			// A random name under the temp path keeps each test's folder apart.
			gameFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(Path.Combine(gameFolder, "scripts", "GTA_5_HUD"));
			// Every picture is copied except the one named by withoutPicture, so a test can leave
			// exactly one missing; with null, all are copied.
			foreach (string picture in Directory.GetFiles(Path.Combine(home, "scripts", "GTA_5_HUD")))
				if (Path.GetFileName(picture) != withoutPicture)
					File.Copy(picture, Path.Combine(gameFolder, "scripts", "GTA_5_HUD", Path.GetFileName(picture)));
			File.WriteAllText(Path.Combine(gameFolder, "scripts", "GTA_5_HUD.ini"), ini);
			// Once this is the current directory, the next script created opens this ini and these
			// pictures.
			Directory.SetCurrentDirectory(gameFolder);
		}

		/// <summary>A new script whose player owns these weapons, holding the one given first.</summary>
		private GTA_5_HUD Start(params Weapon[] weapons)
		{
			var script = new GTA_5_HUD();
			// Each weapon gets 90 rounds with 30 in a clip of 30, and a later weapon of the same
			// slot replaces an earlier one, as Give does.
			foreach (Weapon weapon in weapons)
				script.Player.Character.Weapons.Give(weapon, 90, 30, 30);
			if (weapons.Length > 0)
				script.Player.Character.Weapons.Select(weapons[0]);
			// This drops what creating the script printed, so a test sees only the output of its
			// own steps.
			Take();
			return script;
		}

		/// <summary>What was printed since the last call.</summary>
		private string Take()
		{
			string printed = output.ToString();
			// Clearing the buffer empties the writer while Console stays bound to it.
			output.GetStringBuilder().Clear();
			return printed;
		}

		private string Frame(GTA_5_HUD script)
		{
			script.DoFrame();
			return Take();
		}

		private static string Name(string name)
		{
			// The trailing space stops a match at 0.35 from also accepting a longer number such as
			// 0.355.
			return "draw text \"" + name + "\" at 0.5,0.35 ";
		}

		[Fact]
		public void Load_UsesTheSettingsFilesKeysAndNames()
		{
			// F5 replaces the key that opens the wheel, and GLOCK_NAME replaces the Glock's shown
			// name.
			UseGameFolder("[KEYS]\nWEAPON_MENU_KEY=F5\n[NAMES]\nGLOCK_NAME=Service pistol\n");
			var script = Start(Weapon.HANDGUN_GLOCK);

			// Tab, the key that opens the wheel in the other tests, does nothing here, so time
			// stays at 1.
			script.Press(Keys.Tab);
			Assert.Equal(1f, Game.TimeScale);
			script.Press(Keys.F5);
			Assert.Equal(.0001f, Game.TimeScale);
			Assert.Contains(Name("Service pistol"), Frame(script));
		}

		[Fact]
		public void Load_StopsWhenAPictureIsMissing()
		{
			// With an empty ini, every picture except RPG.png is copied.
			UseGameFolder("", "RPG.png");
			// Creating the script must already fail while its pictures load.
			Assert.Throws<FileNotFoundException>(() => new GTA_5_HUD());
		}

		[Fact]
		public void Open_SlowsTimeAndStartsOnTheHeldSlot_ButNotInWater()
		{
			// The shotgun is given first, so it is held, and the wheel must open on its slot even
			// though a handgun is owned too.
			var script = Start(Weapon.SHOTGUN_PUMP, Weapon.HANDGUN_GLOCK);
			script.Press(Keys.Tab);
			string opened = Take();
			Assert.Equal(.0001f, Game.TimeScale);
			Assert.True(script.Player.Character.BlockWeaponSwitching);
			Assert.Contains("native SET_TIMECYCLE_MODIFIER(chinagun)", opened);
			Assert.Contains("native SET_HIDE_WEAPON_ICON(True)", opened);
			Assert.Contains("native SET_GAME_CAMERA_CONTROLS_ACTIVE(False)", opened);
			Assert.Contains(Name("Winchester 1300"), Frame(script));

			// Time is reset by hand because the first script is still open and left time slowed.
			Game.TimeScale = 1f;
			var swimming = Start(Weapon.SHOTGUN_PUMP);
			swimming.Player.Character.isInWater = true;
			swimming.Press(Keys.Tab);
			Assert.Equal(1f, Game.TimeScale);
			Assert.False(swimming.Player.Character.BlockWeaponSwitching);
			Assert.Equal("", Take() + Frame(swimming));
		}

		[Fact]
		public void Pick_TheMousePicksTheSlotOnItsSide()
		{
			var script = Start(Weapon.HANDGUN_GLOCK, Weapon.SMG_MP5);
			script.Press(Keys.Tab);
			// A move of five pixels to the right must pick the SMG's slot, away from the held
			// handgun.
			Game.Mouse.MovementPixel = new Point(5, 0);
			string frame = Frame(script);
			Assert.Contains(Name("SW MP-10"), frame);
			Assert.DoesNotContain(Name("Glock 17"), frame);
		}

		[Fact]
		public void Pick_AccelerateAndBrakeStepTheSlotAndWrap()
		{
			var script = Start(Weapon.SMG_MP5, Weapon.PARACHUTE);
			script.Press(Keys.Tab);
			// Held game keys are read on a tick. With only the SMG and the parachute owned, Brake
			// steps from the SMG back to the parachute, and Accelerate steps forward again.
			Game.HeldGameKeys.Add(GameKey.Brake);
			script.DoTick();
			Assert.Contains(Name("Parachute"), Frame(script));

			Game.HeldGameKeys.Clear();
			Game.HeldGameKeys.Add(GameKey.Accelerate);
			script.DoTick();
			Assert.Contains(Name("SW MP-10"), Frame(script));
		}

		[Fact]
		public void Pick_TheParachuteKeyPicksSlot8OnlyWithAParachute()
		{
			var script = Start(Weapon.HANDGUN_GLOCK);
			script.Press(Keys.Tab);
			// R asks for slot 8, which, without a parachute, leaves the Glock's slot picked.
			script.Press(Keys.R);
			string frame = Frame(script);
			Assert.DoesNotContain(Name("Parachute"), frame);
			Assert.Contains(Name("Glock 17"), frame);
			script.Release(Keys.R);
			script.Release(Keys.Tab);

			// The parachute is given only after both keys are released, so the next Press of Tab
			// opens the wheel afresh.
			script.Player.Character.Weapons.Give(Weapon.PARACHUTE, 1, 0, 0);
			script.Press(Keys.Tab);
			script.Press(Keys.R);
			Assert.Contains(Name("Parachute"), Frame(script));
		}

		[Fact]
		public void Pick_TheSwitchKeyFlipsTheMeleeModeOnlyWithABatOrKnife()
		{
			var script = Start(Weapon.UNARMED, Weapon.MELEE_BAT);
			script.Press(Keys.Tab);
			// With ShiftKey held, one tick flips the melee slot from fists to the bat (2 of 2),
			// and a second tick flips it back to 1 of 2.
			script.Press(Keys.ShiftKey);
			script.DoTick();
			string frame = Frame(script);
			Assert.Contains("draw text \"< 2 / 2 >\"", frame);
			Assert.Contains(Name("Bat"), frame);
			script.DoTick();
			Assert.Contains("draw text \"< 1 / 2 >\"", Frame(script));

			var fists = Start(Weapon.UNARMED);
			fists.Press(Keys.Tab);
			fists.Press(Keys.ShiftKey);
			fists.DoTick();
			Assert.Contains("draw text \"< 1 / 1 >\"", Frame(fists));
		}

		[Fact]
		public void Show_ReserveAndClipForEachOwnedSlot_NothingForAnEmptyOne()
		{
			var script = Start(Weapon.SHOTGUN_PUMP, Weapon.SMG_MP5, Weapon.THROWN_GRENADE);
			var weapons = script.Player.Character.Weapons;
			// These Give calls replace Start's weapons with new ammo: a shotgun with 40 rounds and
			// 8 in a clip of 10, an SMG with 90 rounds and 10 in a clip of 30, and 5 grenades.
			weapons.Give(Weapon.SHOTGUN_PUMP, 40, 8, 10);
			weapons.Give(Weapon.SMG_MP5, 90, 10, 30);
			weapons.Give(Weapon.THROWN_GRENADE, 5, 0, 0);
			script.Press(Keys.Tab);
			string frame = Frame(script);

			// The held shotgun: Ammo less the live clip. The SMG: less a full clip. Thrown: the total.
			Assert.Contains("draw text \"32\" at 0.4115,0.68 ", frame);
			Assert.Contains("draw text \" / 8\" at 0.4115,0.68 ", frame);
			// 90 less a full clip of 30 gives 60, although the clip holds only 10.
			Assert.Contains("draw text \"60\" at 0.6465,0.51 ", frame);
			Assert.Contains("draw text \" / 30\" at 0.6465,0.51 ", frame);
			Assert.Contains("draw text \"5\" at 0.3925,0.333 ", frame);
			// No sniper rifle: neither its icon nor its ammo.
			Assert.DoesNotContain(" at 0.5875,0.63 ", frame);
			Assert.DoesNotContain(" at 0.5875,0.68 ", frame);

			// At a ratio of exactly 1.25 the side columns still have a place.
			Game.Resolution = new Size(1280, 1024);
			// This resolution lasts only for this test, because the constructor restores 1920x1080
			// for the next one.
			var square = Start(Weapon.SHOTGUN_PUMP);
			square.Press(Keys.Tab);
			frame = Frame(square);
			Assert.Contains("draw text \" / 30\" at ", frame);
			Assert.DoesNotContain("NaN", frame);
		}

		[Fact]
		public void Close_OnAnotherSlotGivesItsWeaponAndBringsTimeBack_OnTheHeldSlotNothing()
		{
			var script = Start(Weapon.HANDGUN_GLOCK, Weapon.SMG_MP5);
			script.Press(Keys.Tab);
			Game.Mouse.MovementPixel = new Point(5, 0);
			script.DoFrame();
			// The mouse is moved for one frame only, so the SMG's slot stays picked when the wheel
			// closes.
			Game.Mouse.MovementPixel = Point.Empty;
			Take();
			script.Release(Keys.Tab);
			Assert.Contains("native GIVE_DELAYED_WEAPON_TO_CHAR(Player, SMG_MP5, 0, 1)", Take());
			Assert.Equal(1f, Game.TimeScale);
			Assert.False(script.Player.Character.BlockWeaponSwitching);

			// Opening and closing at once leaves the wheel on the held slot, so no GIVE_ native is
			// called.
			script.Press(Keys.Tab);
			script.Release(Keys.Tab);
			Assert.DoesNotContain("GIVE_", Take());
		}

		[Fact]
		public void Close_KeepsSwitchingBlockedWithDisableOldSwitching()
		{
			UseGameFolder("[OPTIONS]\nDISABLE_OLD_SWITCHING=True\n");
			var script = Start(Weapon.HANDGUN_GLOCK);
			script.Press(Keys.Tab);
			script.Release(Keys.Tab);
			Assert.True(script.Player.Character.BlockWeaponSwitching);
		}

		[Fact]
		public void Close_MeleeMode1GivesFists_Slot8SelectsTheParachute()
		{
			var script = Start(Weapon.MELEE_BAT, Weapon.PARACHUTE);
			script.Press(Keys.Tab);
			// With the bat held, one tick with ShiftKey leaves melee mode 1, so closing must give
			// UNARMED.
			script.Press(Keys.ShiftKey);
			script.DoTick();
			script.Release(Keys.ShiftKey);
			Take();
			script.Release(Keys.Tab);
			Assert.Contains("native GIVE_DELAYED_WEAPON_TO_CHAR(Player, UNARMED, 0, 1)", Take());

			script.Press(Keys.Tab);
			script.Press(Keys.R);
			script.DoFrame();
			script.Release(Keys.R);
			script.Release(Keys.Tab);
			Assert.Equal(Weapon.PARACHUTE, script.Player.Character.Weapons.CurrentType);
		}

		[Fact]
		public void Drop_EmptiesAndDropsTheHeldWeapon_ButNeverFists()
		{
			var script = Start(Weapon.SHOTGUN_PUMP);
			// This reference is kept before the drop, because the dropped weapon leaves the
			// inventory and only this reference can still show its ammo set to 0.
			var shotgun = script.Player.Character.Weapons.Current;
			script.Press(Keys.Tab);
			script.Press(Keys.E);
			script.Release(Keys.Tab);
			Assert.Contains("native FORCE_CHAR_TO_DROP_WEAPON(Player)", Take());
			Assert.Equal(0, shotgun.Ammo);
			Assert.NotEqual(Weapon.SHOTGUN_PUMP, script.Player.Character.Weapons.inSlot(WeaponSlot.Shotgun));

			// With no weapons given, the player holds the fists, which E must not drop.
			var fists = Start();
			fists.Press(Keys.Tab);
			fists.Press(Keys.E);
			fists.Release(Keys.Tab);
			Assert.DoesNotContain("FORCE_CHAR_TO_DROP_WEAPON", Take());
		}
	}
}
