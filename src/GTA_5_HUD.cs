/*
 * Draws a radial weapon-selection menu over the game while a configured key is held, and equips
 * the chosen weapon when the key is released. The constructor reads settings, works out
 * screen-size factors and loads sprite textures once, then hooks four handlers that share state
 * through fields. Key-down opens the menu, records which of nine sectors holds the current weapon
 * and nearly freezes game time. The tick and per-frame drawing handlers then move that sector
 * index by game keys and mouse movement, and draw the ring, weapon icons and ammo counts. Key-up
 * restores time, camera and HUD, then gives the selected weapon or drops the held one, while the
 * flag set on key-down gates everything that runs in between.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using GTA;
using GTA.Native;

namespace ZalvoRia
{
    /// <summary>
    /// All logic lives in one Script subclass. The base class supplies the event hooks, Wait and
    /// the Player used throughout.
    /// </summary>
    public class GTA_5_HUD : Script
    {
		/// <summary>
		/// Switch_ON_OFF is true from menu open until late in key release, and it gates the tick
		/// and drawing handlers. paraSlot is refreshed on each opening from the Thrown2 slot and
		/// makes sector 8 reachable. The other three flags come from the OPTIONS section of the
		/// settings file.
		/// </summary>
		private bool Switch_ON_OFF, disableOldSwitching, noWeaponIcon, developerIcon, paraSlot;
		/// <summary>
		/// Textures are built from PNG bytes in the constructor. backCircle and yourWeapon form the
		/// ring; the rest are per-weapon icons, each drawn only when its weapon is in its slot.
		/// </summary>
		private Texture backCircle, yourWeapon, paraChute, bat, knife, fist, glock, eagle, p44, microSMG, mp5, goldSMG, FN_P90;
		private Texture beretta, pumpShotgun, AA12exp, AA12, ak47, m4, M249, sniper1, psg1, DSR, molotov, grenade;
		private Texture sticky, rpg, grenadeL;
		/// <summary>
		/// bronWidth and bronHeight are icon sizes in screen units derived from the resolution.
		/// aspect is a horizontal offset added to left-column positions and subtracted from
		/// right-column positions.
		/// </summary>
		private float bronWidth, bronHeight, aspect;
		
		/// <summary>
		/// zapamietaj is the selected sector, 0 to 8: 0 SMG, 1 sniper, 2 melee, 3 shotgun, 4 heavy,
		/// 5 thrown, 6 handgun, 7 assault rifle, 8 parachute. defaultZapamietaj is the sector of
		/// the weapon held when the menu opened. rodzajMelle is 1 for fists and 2 for the melee
		/// slot's weapon. The smoothCircle pair keep decaying mouse deltas from frame to frame, and
		/// they carry over from one opening to the next.
		/// </summary>
		private int rodzajMelle = 1, zapamietaj, defaultZapamietaj, smoothCircleX, smoothCircleY;
		/// <summary>
		/// These per-category clip figures are recomputed on every drawn frame. The held weapon's
		/// category gets its live clip count; every other category gets its full clip size.
		/// </summary>
		private int ammoPistol, ammoShotgun, ammoSmg, ammoCarabin, ammoSniper, ammoHeavy, ammoThrow;

		/// <summary>
		/// These are display names shown above the ring; each defaults to the literal given in the
		/// constructor when the NAMES section lacks its key.
		/// </summary>
		private string batName, knifeName, fistName, glockName, eagleName, p44Name, microSMGName, mp5Name, goldSMGName, FN_P90Name, winchName, berettaName, aa12Name, aa12expName, ak47Name, m4Name, M249Name, sniper1Name, psg1Name, DSRName, molotovName, grenadeName, stickyName, rpgName, grenadeLName, paraName;
        /// <summary>
        /// The font is created once and reused for every name, hint and ammo count.
        /// </summary>
        private GTA.Font ammoFont;
		
		/// <summary>
		/// These keys are read from the KEYS section. modKey opens the menu on press and applies
		/// the choice on release, and dropWeapon held at that release drops the held weapon.
		/// parachuteKey jumps to sector 8, and switchType toggles the melee type.
		/// </summary>
		private Keys modKey;
		private Keys parachuteKey;
		private Keys switchType;
		private Keys dropWeapon;
		
		
        /// <summary>
        /// All options are read before Settings.Dispose, and layout values are computed once from
        /// the resolution at load time. Every texture is loaded before the handlers are subscribed,
        /// so no handler can run before the textures exist.
        /// </summary>
        public GTA_5_HUD()
        {
			// The settings file is opened by name and loaded before any GetValue call; each read
			// below passes the default used when its key is absent.
			SettingsFile.Open("GTA_5_HUD");
			Settings.Load();
			
				disableOldSwitching = Settings.GetValueBool("DISABLE_OLD_SWITCHING", "OPTIONS", false);
				
					noWeaponIcon = Settings.GetValueBool("NO_WEAPON_ICON", "OPTIONS", false);
			
						// The icon is hidden here, and Set_Weapon re-shows it only when this
						// option is off, so with the option on the icon stays hidden at all times.
						if(noWeaponIcon)
							Function.Call("SET_HIDE_WEAPON_ICON", true);
				
						// With old switching disabled, blocking starts at load and Set_Weapon
						// leaves it in place.
						if(disableOldSwitching)
							Player.Character.BlockWeaponSwitching = true;
				
					developerIcon = Settings.GetValueBool("DEBUGGER_MOUSE_ICON", "OPTIONS", false);
                    modKey = Settings.GetValueKey("WEAPON_MENU_KEY", "KEYS", Keys.Tab);
					parachuteKey = Settings.GetValueKey("PARACHUTE_SWITCH_KEY", "KEYS", Keys.R);
					switchType = Settings.GetValueKey("SWITCH_TYPE_KEY", "KEYS", Keys.ShiftKey);
					dropWeapon = Settings.GetValueKey("DROP_WEAPON_KEY", "KEYS", Keys.E);

					batName = Settings.GetValueString("BAT_NAME", "NAMES", "Bat");
					knifeName = Settings.GetValueString("KNIFE_NAME", "NAMES", "Knife");
					fistName = Settings.GetValueString("FIST_NAME", "NAMES", "Fist");
					glockName = Settings.GetValueString("GLOCK_NAME", "NAMES", "Glock 17");
					eagleName = Settings.GetValueString("EAGLE_NAME", "NAMES", "Desert Eagle");
					p44Name = Settings.GetValueString("P44_NAME", "NAMES", "Pistol .44");
					microSMGName = Settings.GetValueString("MICRO_UZI_NAME", "NAMES", "Micro Uzi");
					mp5Name = Settings.GetValueString("SMG_NAME", "NAMES", "SW MP-10");
					goldSMGName = Settings.GetValueString("GOLD_UZI_NAME", "NAMES", "IMI Uzi");
					FN_P90Name = Settings.GetValueString("ASSAULT_SMG_NAME", "NAMES", "FN P90");
					winchName = Settings.GetValueString("PUMP_SHOTGUN_NAME", "NAMES", "Winchester 1300");
					berettaName = Settings.GetValueString("COMBAT_SHOTGUN_NAME", "NAMES", "Beretta 1201");
					aa12Name = Settings.GetValueString("AA12_AUTOMATIC_NAME", "NAMES", "AA-12 Automatic");
					aa12expName = Settings.GetValueString("AA12_EXP_NAME", "NAMES", "AA-12 Explosive");
					ak47Name = Settings.GetValueString("AK47_NAME", "NAMES", "AK 47");
					m4Name = Settings.GetValueString("M4_NAME", "NAMES", "M4 Carbine");
					M249Name = Settings.GetValueString("M249_NAME", "NAMES", "M249 SAW");
					sniper1Name = Settings.GetValueString("SNIPER_RIFLE_NAME", "NAMES", "M40A1");
					psg1Name = Settings.GetValueString("COMBAT_SNIPER_NAME", "NAMES", "PSG-1");
					DSRName = Settings.GetValueString("ADVANCED_SNIPER_NAME", "NAMES", "DSR-1");
					molotovName = Settings.GetValueString("MOLOTOV_NAME", "NAMES", "Molotov");
					grenadeName = Settings.GetValueString("GRENADE_NAME", "NAMES", "Mk2 Grenade");
					stickyName = Settings.GetValueString("STICKY_BOMB_NAME", "NAMES", "Satchel charges");
					rpgName = Settings.GetValueString("RPG_NAME", "NAMES", "RPG-7");
					grenadeLName = Settings.GetValueString("GRENADE_LAUNCHER_NAME", "NAMES", "Grenade Launcher");
					paraName = Settings.GetValueString("PARACHUTE_NAME", "NAMES", "Parachute");
					
			Settings.Dispose();
			
			// 256 and 128 are divided by the resolution and then by 1.25. At 1920 by 1080 that
			// gives 256/1920/1.25 ≈ 0.107 wide and 128/1080/1.25 ≈ 0.095 high.
			bronWidth = 256 / ((float)Game.Resolution.Width) / 1.25f;
			bronHeight = 128 / ((float)Game.Resolution.Height) / 1.25f;
			
			// The ratio is read here and again at the narrow-screen check below. The steps between
			// turn it into a small fixed offset.
			aspect = Function.Call<float>("GET_ASPECT_RATIO");
			aspect -= 1.25f;
			aspect = -aspect;
			float zoom = 80;
			// With an aspect ratio of 16:9 (about 1.778), aspect becomes -(1.778 - 1.25) = -0.528,
			// then -0.528 / (-0.528 * 80) = 1/80 = 0.0125. The ratio cancels out, so any ratio
			// gives 0.0125. At exactly 1.25 aspect is 0, and 0 / 0 would give NaN, so it takes 1.
			if (aspect == 0) aspect = 1;
			aspect /= aspect * zoom;
			
			// Ratios under 1.50, such as 4:3 at about 1.333, turn the 0.0125 offset into -0.025.
			// Left-column icons at 0.390 + aspect then move from 0.4025 to 0.365, and right-column
			// icons at 0.600 - aspect move from 0.5875 to 0.625, which spreads the columns apart.
			// Icon sizes also shrink by a further factor of 1.2.
			if(Function.Call<float>("GET_ASPECT_RATIO") < 1.50f)
			{
				aspect = -aspect * 2.0f;
				bronWidth = bronWidth / 1.2f;
				bronHeight = bronHeight / 1.2f;
			}
			
			// The font scale of 0.6 is interpreted as a font size.
			ammoFont = new GTA.Font(0.6f, FontScaling.FontSize, false, false);
			// Paths are relative to the process working directory. A missing file makes FileStream
			// throw inside the constructor, so the constructor fails.
			backCircle = new Texture(loadFile("./scripts/GTA_5_HUD/Circle.png"));
			yourWeapon = new Texture(loadFile("./scripts/GTA_5_HUD/Cur_weapon.png"));

			paraChute = new Texture(loadFile("./scripts/GTA_5_HUD/PARACHUTE.png"));
			
			fist = new Texture (loadFile("./scripts/GTA_5_HUD/FIST.png"));
			bat = new Texture (loadFile("./scripts/GTA_5_HUD/BASEBALL.png"));
			knife = new Texture (loadFile("./scripts/GTA_5_HUD/KNIFE.png"));
			glock = new Texture (loadFile("./scripts/GTA_5_HUD/GLOCK.png"));
			eagle = new Texture (loadFile("./scripts/GTA_5_HUD/EAGLE.png"));
			p44 = new Texture (loadFile("./scripts/GTA_5_HUD/44MAG.png"));
			microSMG = new Texture (loadFile("./scripts/GTA_5_HUD/UZI.png"));
			mp5 = new Texture (loadFile("./scripts/GTA_5_HUD/MP5.png"));
			goldSMG = new Texture (loadFile("./scripts/GTA_5_HUD/TBOGT_UZI.png"));
			FN_P90 = new Texture (loadFile("./scripts/GTA_5_HUD/P90.png"));
			beretta = new Texture (loadFile("./scripts/GTA_5_HUD/COMBAT_SHOT.png"));
			pumpShotgun = new Texture (loadFile("./scripts/GTA_5_HUD/SHOTGUNSMALL.png"));
			AA12exp = new Texture (loadFile("./scripts/GTA_5_HUD/AA12_EXP.png"));
			AA12 = new Texture (loadFile("./scripts/GTA_5_HUD/AA12.png"));
			ak47 = new Texture (loadFile("./scripts/GTA_5_HUD/AK47.png"));
			m4 = new Texture (loadFile("./scripts/GTA_5_HUD/M4.png"));
			M249 = new Texture (loadFile("./scripts/GTA_5_HUD/M249.png"));
			sniper1 = new Texture (loadFile("./scripts/GTA_5_HUD/SNIPER_RIFLE.png"));
			psg1 = new Texture (loadFile("./scripts/GTA_5_HUD/PSG_SNIPER.png"));
			DSR = new Texture (loadFile("./scripts/GTA_5_HUD/DSR1_SNIPER.png"));
			molotov = new Texture (loadFile("./scripts/GTA_5_HUD/MOLOTOV.png"));
			grenade = new Texture (loadFile("./scripts/GTA_5_HUD/GRENADE.png"));
			sticky = new Texture (loadFile("./scripts/GTA_5_HUD/STICKY_BOMB.png"));
			rpg = new Texture (loadFile("./scripts/GTA_5_HUD/RPG.png"));
			grenadeL = new Texture (loadFile("./scripts/GTA_5_HUD/GRENADE_LAUNCHER.png"));
			

			// The four handlers share the field state: key down opens the menu, ticks step it with
			// game keys, each frame reads the mouse and draws, and key up applies the choice.
			PerFrameDrawing += OnPerFrameDrawing;
			KeyDown += Menu_Start;
			KeyUp += Set_Weapon;
			Tick += Waiting;
			
        }
		
		/// <summary>
		/// Runs on every key release but acts only for modKey. It first restores time scale, weapon
		/// switching, HUD icon, camera and timecycle, then re-equips the melee type, then switches
		/// category if it changed, then optionally drops the weapon.
		/// </summary>
		void Set_Weapon(object sender, GTA.KeyEventArgs e)
        {
            if (modKey == e.Key)
            {
				// Eases time back from near zero. i takes 0.0001, 0.1001 up to 0.9001, ten steps
				// with a Wait(1) after each, so the slowdown set on key down is released gradually
				// rather than at once.
				for(float i = .0001f; i < 1f; i+=.1f)
				{
					Game.TimeScale = i;
					Wait(1);
				}
					 
				// The last loop value is below 1, so normal speed is set explicitly.
				Game.TimeScale = 1f;
				
				if(!disableOldSwitching)
					Player.Character.BlockWeaponSwitching = false;
				
				// The flag is cleared only after the ramp, so the tick and drawing handlers keep
				// running, and the menu stays on screen, while time speeds up.
				Switch_ON_OFF = false;
					
				if(!noWeaponIcon)
					Function.Call("SET_HIDE_WEAPON_ICON", false);
				
				// These undo the camera lock and the timecycle modifier applied on key down.
				Function.Call("SET_GAME_CAMERA_CONTROLS_ACTIVE", true);
				Function.Call("CLEAR_TIMECYCLE_MODIFIER");
				
				// The melee sector is applied even when it was the opening sector, because a
				// rodzajMelle change made with switchType must take effect without a category
				// change. At 2 the code re-gives whichever of bat, knife or pool cue the slot
				// holds; at 1 it gives unarmed.
				if(zapamietaj == 2)
				{
					if(rodzajMelle == 2)
					{
						if(Player.Character.Weapons.inSlot(WeaponSlot.Melee) == Weapon.MELEE_BAT)
						{
							Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, Weapon.MELEE_BAT, 0, 1);
						}
						else if(Player.Character.Weapons.inSlot(WeaponSlot.Melee) == Weapon.MELEE_KNIFE) //noz
						{
							Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, Weapon.MELEE_KNIFE, 0, 1);
						}
						else if(Player.Character.Weapons.inSlot(WeaponSlot.Melee) == Weapon.MELEE_POOLCUE)
						{
							Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, Weapon.MELEE_POOLCUE, 0, 1);
						}
					}
					else if(rodzajMelle == 1)
					{
						Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, Weapon.UNARMED, 0, 1);
					}
				}
				
				// The other sectors act only when the selection differs from the opening sector,
				// so releasing on the held weapon's own sector changes nothing. Each branch checks
				// which weapon its slot holds and issues the give call for that one; an empty slot
				// matches no check and nothing is given. Sector 2 has no branch here because it is
				// handled above.
				if(defaultZapamietaj != zapamietaj)
				{
					if(zapamietaj == 0)
					{
						if(Player.Character.Weapons.inSlot(WeaponSlot.SMG) == Weapon.SMG_MP5)
						{
							Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, Weapon.SMG_MP5, 0, 1);
						}
						if(Player.Character.Weapons.inSlot(WeaponSlot.SMG) == Weapon.SMG_UZI)
						{
							Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, Weapon.SMG_UZI, 0, 1);
						}
						if(Player.Character.Weapons.inSlot(WeaponSlot.SMG) == Weapon.SMG_ASSAULT)
						{
							Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, Weapon.SMG_ASSAULT, 0, 1);
						}
						if(Player.Character.Weapons.inSlot(WeaponSlot.SMG) == Weapon.SMG_GOLD)
						{
							Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, Weapon.SMG_GOLD, 0, 1);
						}
					}
					else if(zapamietaj == 1) //snajpery
					{
						if(Player.Character.Weapons.inSlot(WeaponSlot.SniperRifle) == Weapon.SNIPER_HEAVY)
						{
							Function.Call("GIVE_WEAPON_TO_CHAR", Player.Character, Weapon.SNIPER_HEAVY, 0, 1);
						}
						if(Player.Character.Weapons.inSlot(WeaponSlot.SniperRifle) == Weapon.SNIPER_SNIPERRIFLE)
						{
							Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, Weapon.SNIPER_SNIPERRIFLE, 0, 1);
						}
						if(Player.Character.Weapons.inSlot(WeaponSlot.SniperRifle) == Weapon.SNIPER_ADVANCEDRIFLE)
						{
							Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, Weapon.SNIPER_ADVANCEDRIFLE, 0, 1);
						}
					}
					else if(zapamietaj == 3) //shotgun
					{
						if(Player.Character.Weapons.inSlot(WeaponSlot.Shotgun) == Weapon.SHOTGUN_COMBATSHOTGUN)
						{
							Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, Weapon.SHOTGUN_COMBATSHOTGUN, 0, 1);
						}
						if(Player.Character.Weapons.inSlot(WeaponSlot.Shotgun) == Weapon.SHOTGUN_PUMP)
						{
							Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, Weapon.SHOTGUN_PUMP, 0, 1);
						}
						if(Player.Character.Weapons.inSlot(WeaponSlot.Shotgun) == Weapon.SHOTGUN_ASSAULT)
						{
							Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, Weapon.SHOTGUN_ASSAULT, 0, 1);
						}
						if(Player.Character.Weapons.inSlot(WeaponSlot.Shotgun) == Weapon.SHOTGUN_AA12)
						{
							Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, Weapon.SHOTGUN_AA12, 0, 1);
						}
					}
					else if(zapamietaj == 4) //heavy
					{
						if(Player.Character.Weapons.inSlot(WeaponSlot.HeavyWeapon) == Weapon.HEAVY_RPG)
						{
							Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, Weapon.HEAVY_RPG, 0, 1);
						}
						if(Player.Character.Weapons.inSlot(WeaponSlot.HeavyWeapon) == Weapon.HEAVY_GRENADELAUNCHER)
						{
							Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, Weapon.HEAVY_GRENADELAUNCHER, 0, 1);
						}
					}
					else if(zapamietaj == 5) //thrown expo
					{
						if(Player.Character.Weapons.inSlot(WeaponSlot.Thrown) == Weapon.THROWN_GRENADE)
						{
							Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, Weapon.THROWN_GRENADE, 0, 1);
						}
						if(Player.Character.Weapons.inSlot(WeaponSlot.Thrown) == Weapon.THROWN_MOLOTOV)
						{
							Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, Weapon.THROWN_MOLOTOV, 0, 1);
						}
						if(Player.Character.Weapons.inSlot(WeaponSlot.Thrown) == Weapon.THROWN_STICKYBOMB)
						{
							Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, Weapon.THROWN_STICKYBOMB, 0, 1);
						}
					}
					else if(zapamietaj == 6) //handgun
					{
						if(Player.Character.Weapons.inSlot(WeaponSlot.Handgun) == Weapon.PISTOL_44)
						{
							Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, Weapon.PISTOL_44, 0, 1);
						}
						if(Player.Character.Weapons.inSlot(WeaponSlot.Handgun) == Weapon.HANDGUN_GLOCK)
						{
							Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, Weapon.HANDGUN_GLOCK, 0, 1);
						}
						if(Player.Character.Weapons.inSlot(WeaponSlot.Handgun) == Weapon.HANDGUN_DEAGLE)
						{
							Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, Weapon.HANDGUN_DEAGLE, 0, 1);
						}
					}
					else if(zapamietaj == 7) //assault rifle
					{
						if(Player.Character.Weapons.inSlot(WeaponSlot.AssaultRifle) == Weapon.ASSAULT_AK47)
						{
							Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, Weapon.ASSAULT_AK47, 0, 1);
						}
						if(Player.Character.Weapons.inSlot(WeaponSlot.AssaultRifle) == Weapon.ASSAULT_M4)
						{
							Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, Weapon.ASSAULT_M4, 0, 1);
						}
						if(Player.Character.Weapons.inSlot(WeaponSlot.AssaultRifle) == Weapon.ASSAULT_M249)
						{
							Function.Call("GIVE_DELAYED_WEAPON_TO_CHAR", Player.Character, Weapon.ASSAULT_M249, 0, 1);
						}	
					}
					else if(zapamietaj == 8)
					{
						// The parachute is selected directly through the Weapons collection
						// instead of a give call.
						Player.Character.Weapons.Select( Player.Character.Weapons.FromType(Weapon.PARACHUTE));
					}
				}

                // Holding the drop key while releasing modKey drops the weapon current at this
                // point, which is read after the selection calls above.
                if (isKeyPressed(dropWeapon))
                {
					Weapon currentWeapon = Player.Character.Weapons.CurrentType;
					switch(currentWeapon)
					{
						// Fists are never dropped; this case does nothing.
						case Weapon.UNARMED:
							break;
						default:
							// Dropping a bat, knife or pool cue resets rodzajMelle to 1, the fists
							// type.
							if( currentWeapon == Weapon.MELEE_BAT || currentWeapon == Weapon.MELEE_KNIFE || currentWeapon == Weapon.MELEE_POOLCUE )
								rodzajMelle = 1;
						
							// The discard animation plays on the upper body. After 100 ms its
							// current time is set to 0.3, and after another 600 ms the weapon is
							// taken away, so the removal waits for 700 ms of animation.
							AnimationSet animSet = new AnimationSet("gun@deagle");
							String animName = "discard";
							Function.Call("REQUEST_ANIMS", animSet.Name);
							Function.Call("TASK_PLAY_ANIM_SECONDARY_UPPER_BODY", Player.Character, animName, animSet.Name, 1f, 0, 1, 0, 0, 0);
							Game.WaitInCurrentScript(100);
							Function.Call("SET_CHAR_ANIM_CURRENT_TIME", Player.Character, animSet.Name, animName, 0.3f);
							Game.WaitInCurrentScript(600);
							// Firing is stopped and ammo set to 0 before the forced drop, and then
							// the weapon type is also removed from the character's weapons.
							Function.Call("STOP_PED_WEAPON_FIRING_WHEN_DROPPED", Player.Character);
							Player.Character.Weapons.Current.Ammo = 0;
							Function.Call("FORCE_CHAR_TO_DROP_WEAPON", Player.Character);
							Player.Character.Weapons.FromType(currentWeapon).Remove();
							break;
					}
                }
            }
        }
		
		
		/// <summary>
		/// This runs every tick while the menu is open. The accelerate and brake game keys step the
		/// selection through sectors 0 to 8, wrapping around at both ends; sector 8 only while the
		/// parachute is offered. Short waits slow the stepping while a key is held.
		/// </summary>
		void Waiting(object sender, EventArgs x)
		{
            if (Switch_ON_OFF)
            {
                // switchType acts only on the melee sector, and only toggles when a bat or knife
                // is in the melee slot: 1 becomes 2, and 2 becomes 3, which wraps to 1. The 200 ms
                // wait runs whenever the key is held on this sector; without it a held key would
                // flip the type on every tick.
                if (isKeyPressed(switchType) && zapamietaj == 2)
                {
					if(Player.Character.Weapons.inSlot(WeaponSlot.Melee) == Weapon.MELEE_BAT || Player.Character.Weapons.inSlot(WeaponSlot.Melee) == Weapon.MELEE_KNIFE)
					{
						rodzajMelle += 1;
						if (rodzajMelle == 3)	rodzajMelle = 1;
						if (rodzajMelle == -1)	rodzajMelle = 2;
					}
						Game.WaitInCurrentScript(200);
                }
                if (Game.isGameKeyPressed(GameKey.Accelerate))
                {
                    zapamietaj = zapamietaj + 1;
                    Game.WaitInCurrentScript(40);
                }
                if (Game.isGameKeyPressed(GameKey.Brake))
                {
                    zapamietaj = zapamietaj - 1;
                    Game.WaitInCurrentScript(40);
                }
                // Wrap examples: Brake at 0 gives -1, which becomes 8 with a parachute and 7
                // without. Accelerate at 7 gives 8, which becomes 0 without a parachute, and at 8
                // it gives 9, which also becomes 0.
                if (zapamietaj == -1) zapamietaj = paraSlot ? 8 : 7;
                if (zapamietaj == 9 || (zapamietaj == 8 && !paraSlot)) zapamietaj = 0;
            }
		}
		
        /// <summary>
        /// Opens the menu on a modKey press only when the player is alive and not in water, on fire
        /// or ragdolled. It records whether a parachute is carried, locks switching, tints the
        /// screen, hides the weapon icon and stops camera control. It then sets both the selected
        /// and opening sector from the held weapon's category before nearly freezing time.
        /// </summary>
        void Menu_Start(object sender, GTA.KeyEventArgs e)
        {
            if (modKey == e.Key && Player.Character.isAlive && !Player.Character.isDead && !Player.Character.isInWater && !Player.Character.isOnFire && !Player.Character.isRagdoll)
            {				
				// paraSlot decides whether sector 8 can be reached by wrapping or the parachute
				// key, and whether the parachute icon is drawn.
				if(Player.Character.Weapons.inSlot(WeaponSlot.Thrown2) == Weapon.PARACHUTE)
				{
					paraSlot = true;
				}
				else
				{
					paraSlot = false;
				}
				
				// Switching is locked here in every case; Set_Weapon unlocks it unless
				// DISABLE_OLD_SWITCHING is set.
				Player.Character.BlockWeaponSwitching = true;
				Function.Call("SET_TIMECYCLE_MODIFIER", "chinagun");
				// The icon is hidden while the menu is open; Set_Weapon shows it again only if
				// NO_WEAPON_ICON is off.
				Function.Call("SET_HIDE_WEAPON_ICON", true);
				Function.Call("SET_GAME_CAMERA_CONTROLS_ACTIVE", false);
				
				// Each check compares one category's weapon with the held type. If several
				// matched, the last in this order would win. If none matches, both indexes keep
				// their values from the previous opening, or 0 on the first.
				if(Player.Character.Weapons.AnySMG == Player.Character.Weapons.CurrentType)
				{
					zapamietaj = 0;
					defaultZapamietaj = 0;
				}
				
				if(Player.Character.Weapons.AnySniperRifle == Player.Character.Weapons.CurrentType)
				{
					zapamietaj = 1;
					defaultZapamietaj = 1;
				}
				
				// Melee weapons and fists share sector 2; rodzajMelle records which is held, 2 for
				// a melee weapon and 1 for fists.
				if(Player.Character.Weapons.AnyMelee == Player.Character.Weapons.CurrentType || Player.Character.Weapons.Unarmed == Player.Character.Weapons.CurrentType)
				{
					if(Player.Character.Weapons.AnyMelee == Player.Character.Weapons.CurrentType)
						rodzajMelle = 2;
					else
						rodzajMelle = 1;
					zapamietaj = 2;
					defaultZapamietaj = 2;
				}
				
				if(Player.Character.Weapons.AnyShotgun == Player.Character.Weapons.CurrentType)
				{
					zapamietaj = 3;
					defaultZapamietaj = 3;
				}
				
				if(Player.Character.Weapons.AnyThrown == Player.Character.Weapons.CurrentType) //expl gre
				{
					zapamietaj = 5;
					defaultZapamietaj = 5;
				}
				
				if(Player.Character.Weapons.AnyHeavyWeapon == Player.Character.Weapons.CurrentType)
				{
					zapamietaj = 4;
					defaultZapamietaj = 4;
				}
					
				if(Player.Character.Weapons.AnyHandgun == Player.Character.Weapons.CurrentType)
				{
					zapamietaj = 6;
					defaultZapamietaj = 6;
				}
				
				if(Player.Character.Weapons.AnyAssaultRifle == Player.Character.Weapons.CurrentType)
				{
					zapamietaj = 7;
					defaultZapamietaj = 7;
				}
					
				// The held weapon is re-selected, and time is then slowed to 0.0001, nearly
				// stopping the game while the menu is up; Set_Weapon ramps it back.
				Player.Character.Weapons.Select(Player.Character.Weapons.CurrentType);
				Game.TimeScale = .0001f;
				Switch_ON_OFF = true;
				
            }
        }
		 
        /// <summary>
        /// While the menu is open, each frame turns mouse movement into a sector choice and draws
        /// in two passes. The ring is drawn in pixel units. Then, in screen units, come the
        /// parachute icon, the melee counter, a translucent backdrop, and for each category the
        /// slot's icon, its ammo count and, for the selected sector, its name. The choice is
        /// written back to zapamietaj here, so key release applies the last drawn selection.
        /// </summary>
        void OnPerFrameDrawing(object sender, GraphicsEventArgs e)
        {
            if (Switch_ON_OFF)
            {
				// Pressing either game key while the menu is open clears the player's secondary
				// and then all tasks, on every frame the key stays down.
				if(Game.isGameKeyPressed(GameKey.Damage) || Game.isGameKeyPressed(GameKey.ActionCharacterWheel))
				{
					Player.Character.Task.ClearSecondary();
					Player.Character.Task.ClearAll();
				}
				
                // The parachute key jumps to sector 8 only when a parachute is carried. The
                // selection then stays at 8 until the mouse or a step key moves it, since no
                // sector test below matches 8.
                if(isKeyPressed(parachuteKey) && paraSlot)
                {
					zapamietaj = 8;
				}
				
				
                // Movement since the last frame is scaled by ten, so a one-pixel move becomes 10
                // and a two-pixel move reaches the 20 used by the sector tests.
                Point value = Game.Mouse.MovementPixel;
                value = new Point(new Size(value.X * 10, value.Y * 10));
				
				// X is smoothed only while |smoothY| < |2·smoothX − 100|; from zero this is 0 <
				// 100, so the first movement is taken. A new X replaces the held one only when it
				// is larger and |smoothX| ≤ |2·smoothY|. Otherwise the held value shrinks by 1.05
				// with integer truncation (100, 95, 90, 85) and replaces value.X, so the pointer
				// keeps indicating a sector for a while after the mouse stops. When the gate
				// fails, value.X stays raw.
				if (Math.Abs(smoothCircleY) < Math.Abs(smoothCircleX * 2 - 100))
				{
					if (Math.Abs(smoothCircleX) < Math.Abs(value.X) && Math.Abs(smoothCircleX) <= Math.Abs(smoothCircleY * 2))
					{
						smoothCircleX = value.X;
					}
					else
					{
						smoothCircleX =(int)(smoothCircleX / 1.05f);
						value.X = smoothCircleX;
					}
				}
				// Y uses the same scheme with X and Y swapped in the gate, but it takes any larger
				// new Y without a second test.
				if (Math.Abs(smoothCircleX) < Math.Abs(smoothCircleY * 2 - 100))
				{
					if (Math.Abs(smoothCircleY) < Math.Abs(value.Y))
					{
						smoothCircleY = value.Y;
					}
					else
					{
						smoothCircleY =(int)(smoothCircleY / 1.05f);
						value.Y = smoothCircleY;
					}
				}
				
				// The debug marker and the sectors are drawn in pixel units. The scaling is switched
				// to screen units before the icons and text are drawn, because their coordinates are
				// fractions from 0 to 1.
				e.Graphics.Scaling = FontScaling.Pixel;
				
                // The debug marker sits at the screen centre offset by the smoothed movement, with
                // the same -20 vertical shift as the ring.
                if (developerIcon)
                {
                    e.Graphics.DrawText(
                        "X",
                        value.X + (Game.Resolution.Width / 2),
                        value.Y + (Game.Resolution.Height / 2) - 20);
                }
				
                // With the drop key held, the selection is tinted red; otherwise the two chains
                // match. Tests use the scaled values: 0 is X > 20 with |Y| < 2, and since raw
                // moves become multiples of 10 this means no vertical move at all. 1 is X ≥ 20 and
                // Y ≥ 20; 2 is Y > 20 with |X| < 2; 3 is X ≤ -20 and Y ≥ 20; 4 mirrors 0 leftward;
                // 5 is both ≤ -20; 6 is Y < -20; 7 is X ≥ 20 and Y ≤ -20. A test also passes when
                // its sector is already selected, and the last match wins.
                if (isKeyPressed(dropWeapon))
                {
					if(value.X > 20 && value.Y < 2.0 && value.Y > -2.0 || zapamietaj == 0)
					{
						// The ring is centred at half the width and 20 pixels above half the
						// height. At 1920 by 1080 it is 720 wide and about 287 tall at (960, 520).
						// Only the rotation differs between sectors, and each sector's rotation is
						// reused in the base pass below.
						e.Graphics.DrawSprite(
							backCircle,
							(Game.Resolution.Width / 2),
							(Game.Resolution.Height / 2) - 20,
							Game.Resolution.Height / 1.5f,
							(Game.Resolution.Height / 1.5f) - ((Game.Resolution.Height / 1.5f) / 1.6628242f), 
							0f,
							Color.Red);
							
						zapamietaj = 0;
					}
                    if(value.X >= 20 && value.Y >= 20 || zapamietaj == 1)
					{
						e.Graphics.DrawSprite(
							backCircle,
							(Game.Resolution.Width / 2),
							(Game.Resolution.Height / 2) - 20,
							Game.Resolution.Height / 1.5f,
							(Game.Resolution.Height / 1.5f) - ((Game.Resolution.Height / 1.5f) / 1.6628242f), 
							0.787770f,
							Color.Red);
							
						zapamietaj = 1;
					}
					if(value.X > -2.0 && value.X < 2.0 && value.Y > 20 || zapamietaj == 2)
					{
						e.Graphics.DrawSprite(
							backCircle,
							(Game.Resolution.Width / 2),
							(Game.Resolution.Height / 2) - 20,
							Game.Resolution.Height / 1.5f,
							(Game.Resolution.Height / 1.5f) - ((Game.Resolution.Height / 1.5f) / 1.6628242f), 
							1.569555f,
							Color.Red);
							
						zapamietaj = 2;
					}
					if(value.X <= -20 && value.Y >= 20 || zapamietaj == 3)
					{
						e.Graphics.DrawSprite(
							backCircle,
							(Game.Resolution.Width / 2),
							(Game.Resolution.Height / 2) - 20,
							Game.Resolution.Height / 1.5f,
							(Game.Resolution.Height / 1.5f) - ((Game.Resolution.Height / 1.5f) / 1.6628242f), 
							2.351999f,
							Color.Red);
							
						zapamietaj = 3;
					}
					if(value.X < -20 && value.Y < 2.0 && value.Y > -2.0 || zapamietaj == 4)
					{
						e.Graphics.DrawSprite(
							backCircle,
							(Game.Resolution.Width / 2),
							(Game.Resolution.Height / 2) - 20,
							Game.Resolution.Height / 1.5f,
							(Game.Resolution.Height / 1.5f) - ((Game.Resolution.Height / 1.5f) / 1.6628242f), 
							-3.150000f,
							Color.Red);
							
						zapamietaj = 4;
					}
					if(value.X <= -20 && value.Y <= -20 || zapamietaj == 5)
					{
						e.Graphics.DrawSprite(
							backCircle,
							(Game.Resolution.Width / 2),
							(Game.Resolution.Height / 2) - 20,
							Game.Resolution.Height / 1.5f,
							(Game.Resolution.Height / 1.5f) - ((Game.Resolution.Height / 1.5f) / 1.6628242f), 
							-2.362999f,
							Color.Red);
							
						zapamietaj = 5;
					}
					if(value.X > -2.0 && value.X < 2.0 && value.Y < -20 || zapamietaj == 6)
					{
						e.Graphics.DrawSprite(
							backCircle,
							(Game.Resolution.Width / 2),
							(Game.Resolution.Height / 2) - 20,
							Game.Resolution.Height / 1.5f,
							(Game.Resolution.Height / 1.5f) - ((Game.Resolution.Height / 1.5f) / 1.6628242f), 
							-1.574555f,
							Color.Red);
							
						zapamietaj = 6;
					}
					if(value.X >= 20 && value.Y <= -20 || zapamietaj == 7)
					{
						e.Graphics.DrawSprite(
							backCircle,
							(Game.Resolution.Width / 2),
							(Game.Resolution.Height / 2) - 20,
							Game.Resolution.Height / 1.5f,
							(Game.Resolution.Height / 1.5f) - ((Game.Resolution.Height / 1.5f) / 1.6628242f), 
							-0.785770f,
							Color.Red);
							
						zapamietaj = 7;
					}
				}
				else
				{
					// These are the same tests and rotations as above, drawn without the red tint.
					if(value.X > 20 && value.Y < 2.0 && value.Y > -2.0 || zapamietaj == 0)
					{
						e.Graphics.DrawSprite(
							backCircle,
							(Game.Resolution.Width / 2),
							(Game.Resolution.Height / 2) - 20,
							Game.Resolution.Height / 1.5f,
							(Game.Resolution.Height / 1.5f) - ((Game.Resolution.Height / 1.5f) / 1.6628242f), 
							0f);
							
						zapamietaj = 0;
					}
                    if(value.X >= 20 && value.Y >= 20 || zapamietaj == 1)
					{
						e.Graphics.DrawSprite(
							backCircle,
							(Game.Resolution.Width / 2),
							(Game.Resolution.Height / 2) - 20,
							Game.Resolution.Height / 1.5f,
							(Game.Resolution.Height / 1.5f) - ((Game.Resolution.Height / 1.5f) / 1.6628242f), 
							0.787770f);
							
						zapamietaj = 1;
					}
					if(value.X > -2.0 && value.X < 2.0 && value.Y > 20 || zapamietaj == 2)
					{
						e.Graphics.DrawSprite(
							backCircle,
							(Game.Resolution.Width / 2),
							(Game.Resolution.Height / 2) - 20,
							Game.Resolution.Height / 1.5f,
							(Game.Resolution.Height / 1.5f) - ((Game.Resolution.Height / 1.5f) / 1.6628242f), 
							1.569555f);
							
						zapamietaj = 2;
					}
					if(value.X <= -20 && value.Y >= 20 || zapamietaj == 3)
					{
						e.Graphics.DrawSprite(
							backCircle,
							(Game.Resolution.Width / 2),
							(Game.Resolution.Height / 2) - 20,
							Game.Resolution.Height / 1.5f,
							(Game.Resolution.Height / 1.5f) - ((Game.Resolution.Height / 1.5f) / 1.6628242f), 
							2.351999f);
							
						zapamietaj = 3;
					}
					if(value.X < -20 && value.Y < 2.0 && value.Y > -2.0 || zapamietaj == 4)
					{
						e.Graphics.DrawSprite(
							backCircle,
							(Game.Resolution.Width / 2),
							(Game.Resolution.Height / 2) - 20,
							Game.Resolution.Height / 1.5f,
							(Game.Resolution.Height / 1.5f) - ((Game.Resolution.Height / 1.5f) / 1.6628242f), 
							-3.150000f);
							
						zapamietaj = 4;
					}
					if(value.X <= -20 && value.Y <= -20 || zapamietaj == 5)
					{
						e.Graphics.DrawSprite(
							backCircle,
							(Game.Resolution.Width / 2),
							(Game.Resolution.Height / 2) - 20,
							Game.Resolution.Height / 1.5f,
							(Game.Resolution.Height / 1.5f) - ((Game.Resolution.Height / 1.5f) / 1.6628242f), 
							-2.362999f);
							
						zapamietaj = 5;
					}
					if(value.X > -2.0 && value.X < 2.0 && value.Y < -20 || zapamietaj == 6)
					{
						e.Graphics.DrawSprite(
							backCircle,
							(Game.Resolution.Width / 2),
							(Game.Resolution.Height / 2) - 20,
							Game.Resolution.Height / 1.5f,
							(Game.Resolution.Height / 1.5f) - ((Game.Resolution.Height / 1.5f) / 1.6628242f), 
							-1.574555f);
							
						zapamietaj = 6;
					}
					if(value.X >= 20 && value.Y <= -20 || zapamietaj == 7)
					{
						e.Graphics.DrawSprite(
							backCircle,
							(Game.Resolution.Width / 2),
							(Game.Resolution.Height / 2) - 20,
							Game.Resolution.Height / 1.5f,
							(Game.Resolution.Height / 1.5f) - ((Game.Resolution.Height / 1.5f) / 1.6628242f), 
							-0.785770f);
							
						zapamietaj = 7;
					 }
				}
				
				// The base pass covers sectors 0 to 7. The sector of the weapon held at opening
				// gets the yourWeapon texture, and the others get the plain ring at their own
				// rotation. This pass is drawn after the selection highlight, and sector 8 has no
				// part in it.
				if(defaultZapamietaj == 0)
				{
					e.Graphics.DrawSprite(
							yourWeapon,
							(Game.Resolution.Width / 2),
							(Game.Resolution.Height / 2) - 20,
							Game.Resolution.Height / 1.5f,
							(Game.Resolution.Height / 1.5f) - ((Game.Resolution.Height / 1.5f) / 1.6628242f), 
							0f);
				}
				else
				{
					e.Graphics.DrawSprite(
							backCircle,
							(Game.Resolution.Width / 2),
							(Game.Resolution.Height / 2) - 20,
							Game.Resolution.Height / 1.5f,
							(Game.Resolution.Height / 1.5f) - ((Game.Resolution.Height / 1.5f) / 1.6628242f),
							0f);
				}
				
				if(defaultZapamietaj == 1)
				{
					e.Graphics.DrawSprite(
							yourWeapon,				
							(Game.Resolution.Width / 2),
							(Game.Resolution.Height / 2) - 20,
							Game.Resolution.Height / 1.5f,
							(Game.Resolution.Height / 1.5f) - ((Game.Resolution.Height / 1.5f) / 1.6628242f), 
							0.787770f);
				}
				else
				{
					e.Graphics.DrawSprite(
							backCircle,
							(Game.Resolution.Width / 2),
							(Game.Resolution.Height / 2) - 20,
							Game.Resolution.Height / 1.5f,
							(Game.Resolution.Height / 1.5f) - ((Game.Resolution.Height / 1.5f) / 1.6628242f),
							0.787770f);
				}

				if(defaultZapamietaj == 2)
				{
					e.Graphics.DrawSprite(
							yourWeapon,
							(Game.Resolution.Width / 2),
							(Game.Resolution.Height / 2) - 20,
							Game.Resolution.Height / 1.5f,
							(Game.Resolution.Height / 1.5f) - ((Game.Resolution.Height / 1.5f) / 1.6628242f), 
							1.569555f);
				}
				else
				{
					e.Graphics.DrawSprite(
							backCircle,
							(Game.Resolution.Width / 2),
							(Game.Resolution.Height / 2) - 20,
							Game.Resolution.Height / 1.5f,
							(Game.Resolution.Height / 1.5f) - ((Game.Resolution.Height / 1.5f) / 1.6628242f),
							1.569555f);
				}

				if(defaultZapamietaj == 3)
				{
					e.Graphics.DrawSprite(
							yourWeapon,
							(Game.Resolution.Width / 2),
							(Game.Resolution.Height / 2) - 20,
							Game.Resolution.Height / 1.5f,
							(Game.Resolution.Height / 1.5f) - ((Game.Resolution.Height / 1.5f) / 1.6628242f), 
							2.351999f);
				}
				else
				{
					e.Graphics.DrawSprite(
							backCircle,
							(Game.Resolution.Width / 2),
							(Game.Resolution.Height / 2) - 20,
							Game.Resolution.Height / 1.5f,
							(Game.Resolution.Height / 1.5f) - ((Game.Resolution.Height / 1.5f) / 1.6628242f),
							2.351999f);
				}
				
				if(defaultZapamietaj == 7)
				{
					e.Graphics.DrawSprite(
							yourWeapon,
							(Game.Resolution.Width / 2),
							(Game.Resolution.Height / 2) - 20,
							Game.Resolution.Height / 1.5f,
							(Game.Resolution.Height / 1.5f) - ((Game.Resolution.Height / 1.5f) / 1.6628242f), 
							-0.785770f);
				}
				else
				{
					e.Graphics.DrawSprite(
							backCircle,
							(Game.Resolution.Width / 2),
							(Game.Resolution.Height / 2) - 20,
							Game.Resolution.Height / 1.5f,
							(Game.Resolution.Height / 1.5f) - ((Game.Resolution.Height / 1.5f) / 1.6628242f),
							-0.785770f);
				}
				
				if(defaultZapamietaj == 6)
				{
					e.Graphics.DrawSprite(
							yourWeapon,
							(Game.Resolution.Width / 2),
							(Game.Resolution.Height / 2) - 20,
							Game.Resolution.Height / 1.5f,
							(Game.Resolution.Height / 1.5f) - ((Game.Resolution.Height / 1.5f) / 1.6628242f), 
							-1.574555f);
				}
				else
				{
					e.Graphics.DrawSprite(
							backCircle,
							(Game.Resolution.Width / 2),
							(Game.Resolution.Height / 2) - 20,
							Game.Resolution.Height / 1.5f,
							(Game.Resolution.Height / 1.5f) - ((Game.Resolution.Height / 1.5f) / 1.6628242f),
							-1.574555f);
				}
				
				if(defaultZapamietaj == 5)
				{
					e.Graphics.DrawSprite(
							yourWeapon,
							(Game.Resolution.Width / 2),
							(Game.Resolution.Height / 2) - 20,
							Game.Resolution.Height / 1.5f,
							(Game.Resolution.Height / 1.5f) - ((Game.Resolution.Height / 1.5f) / 1.6628242f), 
							-2.362999f);
				}
				else
				{
					e.Graphics.DrawSprite(
							backCircle,
							(Game.Resolution.Width / 2),
							(Game.Resolution.Height / 2) - 20,
							Game.Resolution.Height / 1.5f,
							(Game.Resolution.Height / 1.5f) - ((Game.Resolution.Height / 1.5f) / 1.6628242f),
							-2.362999f);
				}
				
				if(defaultZapamietaj == 4)
				{
					e.Graphics.DrawSprite(
							yourWeapon,
							(Game.Resolution.Width / 2),
							(Game.Resolution.Height / 2) - 20,
							Game.Resolution.Height / 1.5f,
							(Game.Resolution.Height / 1.5f) - ((Game.Resolution.Height / 1.5f) / 1.6628242f), 
							-3.150000f);
				}
				else
				{
					e.Graphics.DrawSprite(
							backCircle,
							(Game.Resolution.Width / 2),
							(Game.Resolution.Height / 2) - 20,
							Game.Resolution.Height / 1.5f,
							(Game.Resolution.Height / 1.5f) - ((Game.Resolution.Height / 1.5f) / 1.6628242f),
							-3.150000f);
				}
				
				// The count shown for a category is its weapon's Ammo minus this figure. For
				// example, 120 Ammo with 18 rounds in the held rifle's clip shows 102 / 18; the
				// same weapon, not held and with a 30-round clip, shows 90 / 30.
				if (Player.Character.Weapons.Current == Weapon.SHOTGUN_COMBATSHOTGUN || Player.Character.Weapons.Current == Weapon.SHOTGUN_PUMP || Player.Character.Weapons.Current == Weapon.SHOTGUN_AA12 || Player.Character.Weapons.Current == Weapon.SHOTGUN_ASSAULT)
				{
					ammoShotgun = Player.Character.Weapons.AnyShotgun.AmmoInClip;
				}
				else
				{
					ammoShotgun = Player.Character.Weapons.AnyShotgun.MaxAmmoInClip;
				}
				
				if (Player.Character.Weapons.Current == Weapon.SNIPER_HEAVY || Player.Character.Weapons.Current == Weapon.SNIPER_SNIPERRIFLE || Player.Character.Weapons.Current == Weapon.SNIPER_ADVANCEDRIFLE)
				{
					ammoSniper = Player.Character.Weapons.AnySniperRifle.AmmoInClip;
				}
				else
				{
					ammoSniper = Player.Character.Weapons.AnySniperRifle.MaxAmmoInClip;
				}
				
				if (Player.Character.Weapons.Current == Weapon.HANDGUN_GLOCK || Player.Character.Weapons.Current == Weapon.HANDGUN_DEAGLE || Player.Character.Weapons.Current == Weapon.PISTOL_44)
				{
					ammoPistol = Player.Character.Weapons.AnyHandgun.AmmoInClip;
				}
				else
				{
					ammoPistol = Player.Character.Weapons.AnyHandgun.MaxAmmoInClip;
				}
				
				if (Player.Character.Weapons.Current == Weapon.SMG_MP5 || Player.Character.Weapons.Current == Weapon.SMG_GOLD || Player.Character.Weapons.Current == Weapon.SMG_ASSAULT || Player.Character.Weapons.Current == Weapon.SMG_UZI)
				{
					ammoSmg = Player.Character.Weapons.AnySMG.AmmoInClip;
				}
				else
				{
					ammoSmg = Player.Character.Weapons.AnySMG.MaxAmmoInClip;
				}
				
				if (Player.Character.Weapons.Current == Weapon.ASSAULT_AK47 || Player.Character.Weapons.Current == Weapon.ASSAULT_M4 || Player.Character.Weapons.Current == Weapon.ASSAULT_M249)
				{
					ammoCarabin = Player.Character.Weapons.AnyAssaultRifle.AmmoInClip;
				}
				else
				{
					ammoCarabin = Player.Character.Weapons.AnyAssaultRifle.MaxAmmoInClip;
				}

				if (Player.Character.Weapons.Current == Weapon.HEAVY_RPG || Player.Character.Weapons.Current == Weapon.HEAVY_GRENADELAUNCHER)
				{
					ammoHeavy = Player.Character.Weapons.AnyHeavyWeapon.AmmoInClip;
				}
				else
				{
					ammoHeavy = Player.Character.Weapons.AnyHeavyWeapon.MaxAmmoInClip;
				}
				
				// Thrown weapons store their plain Ammo count in both branches, with no clip
				// figure.
				if (Player.Character.Weapons.Current == Weapon.THROWN_GRENADE || Player.Character.Weapons.Current == Weapon.THROWN_MOLOTOV || Player.Character.Weapons.Current == Weapon.THROWN_STICKYBOMB)
				{
					ammoThrow = Player.Character.Weapons.AnyThrown.Ammo;
				}
				else
				{
					ammoThrow = Player.Character.Weapons.AnyThrown.Ammo;
				}
				e.Graphics.Scaling = FontScaling.ScreenUnits;
				
				// With a parachute carried, its icon is always drawn almost transparent (alpha 5)
				// at (0.7, 0.75), a further 1.2 smaller than the other icons. When sector 8 is
				// selected, an opaque copy and the name go on top; otherwise a hint with the key's
				// enum name is shown, for example "R key".
				if(paraSlot)
				{
					e.Graphics.DrawSprite(paraChute,(0.7f), (0.75f), bronWidth / 1.2f, bronHeight / 1.2f, 0f, Color.FromArgb(5, 105, 105, 105));
					if(zapamietaj == 8)
					{
						e.Graphics.DrawSprite(paraChute,(0.7f), (0.75f), bronWidth / 1.2f, bronHeight / 1.2f, 0f, Color.FromArgb(255, Color.White));
						e.Graphics.DrawText(paraName, new RectangleF(0.5f, 0.35f, 0f, 0f), TextAlignment.Center | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);
					}
					else
					{
						e.Graphics.DrawText(parachuteKey + " key ", new RectangleF(0.70f, 0.79f, 0f, 0f), TextAlignment.Center | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);
					}
				}
				
				// The melee counter shows rodzajMelle out of 2, with the switch hint, when a bat
				// or knife can be chosen, and out of 1 when only fists are offered.
				if(zapamietaj == 2)
				{
					if(Player.Character.Weapons.inSlot(WeaponSlot.Melee) == Weapon.MELEE_BAT || Player.Character.Weapons.inSlot(WeaponSlot.Melee) == Weapon.MELEE_KNIFE)
					{
						e.Graphics.DrawText("< " + rodzajMelle + " / 2 >", new RectangleF(0.5f, 0.4f, 0f, 0f), TextAlignment.Center | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);
						e.Graphics.DrawText("Press " + switchType + " key to change type", new RectangleF(0.5f, 0.85f, 0f, 0f), TextAlignment.Center | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);
					}
					else
					{
						e.Graphics.DrawText("< " + rodzajMelle + " / 1 >", new RectangleF(0.5f, 0.4f, 0f, 0f), TextAlignment.Center | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);
					}
				}
				
				// A black layer at alpha 50 of 255 is drawn after the ring and parachute and
				// before the weapon icons and counts.
				e.Graphics.DrawRectangle(0.5f, 0.5f, 1f, 1f, Color.FromArgb(50, Color.Black));
				
				// The shotgun slot sits in the left column. The white remainder is right-aligned
				// and the grey " / clip" left-aligned at the same anchor, 0.399 + aspect, so the
				// two meet there. Then come the icon and name of whichever shotgun the slot holds,
				// with the name only while its sector is selected. The other categories repeat
				// this pattern at their own positions.
				if(Player.Character.Weapons.inSlot(WeaponSlot.Shotgun) == Weapon.SHOTGUN_PUMP || Player.Character.Weapons.inSlot(WeaponSlot.Shotgun) == Weapon.SHOTGUN_COMBATSHOTGUN || Player.Character.Weapons.inSlot(WeaponSlot.Shotgun) == Weapon.SHOTGUN_AA12 || Player.Character.Weapons.inSlot(WeaponSlot.Shotgun) == Weapon.SHOTGUN_ASSAULT)
				{
					e.Graphics.DrawText("" + (Player.Character.Weapons.AnyShotgun.Ammo - ammoShotgun), new RectangleF(0.399f + aspect, 0.68f, 0f, 0f), TextAlignment.Right | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);
					e.Graphics.DrawText(" / " + ammoShotgun, new RectangleF(0.399f + aspect, 0.68f, 0f, 0f), TextAlignment.Left | TextAlignment.NoClip, Color.Gray, ammoFont);
				}
				if(Player.Character.Weapons.inSlot(WeaponSlot.Shotgun) == Weapon.SHOTGUN_COMBATSHOTGUN)
				{
					e.Graphics.DrawSprite(beretta,(0.390f + aspect), (0.640f), bronWidth, bronHeight, 0.000000f);
					if(zapamietaj == 3)
					{
						e.Graphics.DrawText(berettaName, new RectangleF(0.5f, 0.35f, 0f, 0f), TextAlignment.Center | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);
					}
				}
				else if(Player.Character.Weapons.inSlot(WeaponSlot.Shotgun) == Weapon.SHOTGUN_PUMP)
				{
					e.Graphics.DrawSprite(pumpShotgun,(0.390f + aspect), (0.640f), bronWidth, bronHeight, 0.000000f);
					if(zapamietaj == 3)
					{
						e.Graphics.DrawText(winchName, new RectangleF(0.5f, 0.35f, 0f, 0f), TextAlignment.Center | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);
					}
				}
				else if(Player.Character.Weapons.inSlot(WeaponSlot.Shotgun) == Weapon.SHOTGUN_AA12)
				{
					e.Graphics.DrawSprite(AA12,(0.390f + aspect), (0.630f), bronWidth, bronHeight, 0.000000f);
					if(zapamietaj == 3)
					{
						e.Graphics.DrawText(aa12Name, new RectangleF(0.5f, 0.35f, 0f, 0f), TextAlignment.Center | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);
					}
				}
				else if(Player.Character.Weapons.inSlot(WeaponSlot.Shotgun) == Weapon.SHOTGUN_ASSAULT)
				{
					e.Graphics.DrawSprite(AA12exp,(0.390f + aspect), (0.630f), bronWidth, bronHeight, 0.000000f);
					if(zapamietaj == 3)
					{
						e.Graphics.DrawText(aa12expName, new RectangleF(0.5f, 0.35f, 0f, 0f), TextAlignment.Center | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);
					}
				}
				
				// The melee icon also depends on rodzajMelle: bat or knife only at 2, fists only
				// at 1 with the unarmed slot set. Other combinations draw no melee icon.
				if (Player.Character.Weapons.inSlot(WeaponSlot.Melee) == Weapon.MELEE_BAT && rodzajMelle == 2)
				{
					e.Graphics.DrawSprite(bat,(0.500f), (0.740f), bronWidth, bronHeight, 0.000000f);
					if(zapamietaj == 2)
					{
						e.Graphics.DrawText(batName, new RectangleF(0.5f, 0.35f, 0f, 0f), TextAlignment.Center | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);
					}
				}
				else if (Player.Character.Weapons.inSlot(WeaponSlot.Melee) == Weapon.MELEE_KNIFE && rodzajMelle == 2)
				{
					e.Graphics.DrawSprite(knife,(0.500f), (0.740f), bronWidth, bronHeight, 0.000000f);
					if(zapamietaj == 2)
					{
						e.Graphics.DrawText(knifeName, new RectangleF(0.5f, 0.35f, 0f, 0f), TextAlignment.Center | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);
					}
				}
				else if (Player.Character.Weapons.inSlot(WeaponSlot.Unarmed) == Weapon.UNARMED && rodzajMelle == 1)
				{
					e.Graphics.DrawSprite(fist,(0.500f), (0.740f), bronWidth, bronHeight, 0.000000f);
					if(zapamietaj == 2)
					{
						e.Graphics.DrawText(fistName, new RectangleF(0.5f, 0.35f, 0f, 0f), TextAlignment.Center | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);
					}
				}
				
				
				// The sniper slot sits in the right column at 0.6 - aspect, with its count level
				// with the shotguns at 0.68.
				if (Player.Character.Weapons.inSlot(WeaponSlot.SniperRifle) == Weapon.SNIPER_SNIPERRIFLE || Player.Character.Weapons.inSlot(WeaponSlot.SniperRifle) == Weapon.SNIPER_HEAVY || Player.Character.Weapons.inSlot(WeaponSlot.SniperRifle) == Weapon.SNIPER_ADVANCEDRIFLE)
				{
					e.Graphics.DrawText("" + (Player.Character.Weapons.AnySniperRifle.Ammo - ammoSniper), new RectangleF(0.6f - aspect, 0.68f, 0f, 0f), TextAlignment.Right | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);
					e.Graphics.DrawText(" / " + ammoSniper, new RectangleF(0.6f - aspect, 0.68f, 0f, 0f), TextAlignment.Left | TextAlignment.NoClip, Color.Gray, ammoFont);
				}
				if (Player.Character.Weapons.inSlot(WeaponSlot.SniperRifle) == Weapon.SNIPER_SNIPERRIFLE)
				{
					e.Graphics.DrawSprite(sniper1,(0.600f - aspect), (0.630f), bronWidth, bronHeight, 0.000000f);
					if(zapamietaj == 1)
					{
						e.Graphics.DrawText(sniper1Name, new RectangleF(0.5f, 0.35f, 0f, 0f), TextAlignment.Center | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);
					}
				}
				else if (Player.Character.Weapons.inSlot(WeaponSlot.SniperRifle) == Weapon.SNIPER_HEAVY)
				{
					e.Graphics.DrawSprite(psg1,(0.600f - aspect), (0.630f), bronWidth, bronHeight, 0.000000f);
					if(zapamietaj == 1)
					{
						e.Graphics.DrawText(psg1Name, new RectangleF(0.5f, 0.35f, 0f, 0f), TextAlignment.Center | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);
					}
				}
				else if (Player.Character.Weapons.inSlot(WeaponSlot.SniperRifle) == Weapon.SNIPER_ADVANCEDRIFLE)
				{
					e.Graphics.DrawSprite(DSR,(0.600f - aspect), (0.630f), bronWidth, bronHeight, 0.000000f);
					if(zapamietaj == 1)
					{
						e.Graphics.DrawText(DSRName, new RectangleF(0.5f, 0.35f, 0f, 0f), TextAlignment.Center | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);
					}
				}
				
				
				// The SMG slot sits in the right column at 0.65 - aspect and mid-height, with its
				// count at 0.51.
				if (Player.Character.Weapons.inSlot(WeaponSlot.SMG) == Weapon.SMG_MP5 || Player.Character.Weapons.inSlot(WeaponSlot.SMG) == Weapon.SMG_UZI || Player.Character.Weapons.inSlot(WeaponSlot.SMG) == Weapon.SMG_ASSAULT || Player.Character.Weapons.inSlot(WeaponSlot.SMG) == Weapon.SMG_GOLD)
				{
					e.Graphics.DrawText("" + (Player.Character.Weapons.AnySMG.Ammo - ammoSmg), new RectangleF(0.659f - aspect, 0.51f, 0f, 0f), TextAlignment.Right | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);
					e.Graphics.DrawText(" / " + ammoSmg, new RectangleF(0.659f - aspect, 0.510f, 0f, 0f), TextAlignment.Left | TextAlignment.NoClip, Color.Gray, ammoFont);
				}
				if(Player.Character.Weapons.inSlot(WeaponSlot.SMG) == Weapon.SMG_MP5)
				{
					e.Graphics.DrawSprite(mp5,(0.650f - aspect), (0.450f), bronWidth, bronHeight, 0.000000f);
					if(zapamietaj == 0)
					{
						e.Graphics.DrawText(mp5Name, new RectangleF(0.5f, 0.35f, 0f, 0f), TextAlignment.Center | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);
					}
				}
				else if (Player.Character.Weapons.inSlot(WeaponSlot.SMG) == Weapon.SMG_UZI)
				{
					e.Graphics.DrawSprite(microSMG,(0.650f - aspect), (0.450f), bronWidth, bronHeight, 0.000000f);
					if(zapamietaj == 0)
					{
						e.Graphics.DrawText(microSMGName, new RectangleF(0.5f, 0.35f, 0f, 0f), TextAlignment.Center | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);
					}
				}
				else if (Player.Character.Weapons.inSlot(WeaponSlot.SMG) == Weapon.SMG_ASSAULT)
				{
					e.Graphics.DrawSprite(FN_P90,(0.650f - aspect), (0.450f), bronWidth, bronHeight, 0.000000f);
					if(zapamietaj == 0)
					{
						e.Graphics.DrawText(FN_P90Name, new RectangleF(0.5f, 0.35f, 0f, 0f), TextAlignment.Center | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);
					}
				}
				else if (Player.Character.Weapons.inSlot(WeaponSlot.SMG) == Weapon.SMG_GOLD)
				{
					e.Graphics.DrawSprite(goldSMG,(0.650f - aspect), (0.450f), bronWidth, bronHeight, 0.000000f);
					if(zapamietaj == 0)
					{
						e.Graphics.DrawText(goldSMGName, new RectangleF(0.5f, 0.35f, 0f, 0f), TextAlignment.Center | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);
					}
				}
				
				
				// The assault rifle slot sits at the upper right, with its count at 0.333 and its
				// icon at 0.29.
				if (Player.Character.Weapons.inSlot(WeaponSlot.AssaultRifle) == Weapon.ASSAULT_AK47 || Player.Character.Weapons.inSlot(WeaponSlot.AssaultRifle) == Weapon.ASSAULT_M4 || Player.Character.Weapons.inSlot(WeaponSlot.AssaultRifle) == Weapon.ASSAULT_M249)
				{
					e.Graphics.DrawText("" + (Player.Character.Weapons.AnyAssaultRifle.Ammo - ammoCarabin), new RectangleF(0.63f - aspect, 0.333f, 0f, 0f), TextAlignment.Right | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);
					e.Graphics.DrawText(" / " + ammoCarabin, new RectangleF(0.63f - aspect, 0.333f, 0f, 0f), TextAlignment.Left | TextAlignment.NoClip, Color.Gray, ammoFont);
				}
				if (Player.Character.Weapons.inSlot(WeaponSlot.AssaultRifle) == Weapon.ASSAULT_AK47)
				{
					e.Graphics.DrawSprite(ak47,(0.615f - aspect), (0.29f), bronWidth, bronHeight, 0.000000f);
					if(zapamietaj == 7)
					{
						e.Graphics.DrawText(ak47Name, new RectangleF(0.5f, 0.35f, 0f, 0f), TextAlignment.Center | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);
					}
				}
				else if (Player.Character.Weapons.inSlot(WeaponSlot.AssaultRifle) == Weapon.ASSAULT_M4)
				{
					e.Graphics.DrawSprite(m4,(0.615f - aspect), (0.29f), bronWidth, bronHeight, 0.000000f);
					if(zapamietaj == 7)
					{
						e.Graphics.DrawText(m4Name, new RectangleF(0.5f, 0.35f, 0f, 0f), TextAlignment.Center | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);
					}
				}
				else if (Player.Character.Weapons.inSlot(WeaponSlot.AssaultRifle) == Weapon.ASSAULT_M249)
				{
					e.Graphics.DrawSprite(M249,(0.615f - aspect), (0.29f), bronWidth, bronHeight, 0.000000f);
					if(zapamietaj == 7)
					{
						e.Graphics.DrawText(M249Name, new RectangleF(0.5f, 0.35f, 0f, 0f), TextAlignment.Center | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);
					}
				}
				
				// Handguns sit at the top centre, x 0.5, with no aspect offset.
				if (Player.Character.Weapons.inSlot(WeaponSlot.Handgun) == Weapon.HANDGUN_GLOCK || Player.Character.Weapons.inSlot(WeaponSlot.Handgun) == Weapon.HANDGUN_DEAGLE || Player.Character.Weapons.inSlot(WeaponSlot.Handgun) == Weapon.PISTOL_44)
				{
					e.Graphics.DrawText("" + (Player.Character.Weapons.AnyHandgun.Ammo - ammoPistol), new RectangleF(0.500f, 0.25f, 0f, 0f), TextAlignment.Right | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);
					e.Graphics.DrawText(" / " + ammoPistol, new RectangleF(0.500f, 0.25f, 0f, 0f), TextAlignment.Left | TextAlignment.NoClip, Color.Gray, ammoFont);
				}
				if (Player.Character.Weapons.inSlot(WeaponSlot.Handgun) == Weapon.HANDGUN_GLOCK)
				{
					e.Graphics.DrawSprite(glock,(0.500f), (0.200f), bronWidth, bronHeight, 0.000000f);
					if(zapamietaj == 6)
					{
						e.Graphics.DrawText(glockName, new RectangleF(0.5f, 0.35f, 0f, 0f), TextAlignment.Center | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);
					}
				}
				else if (Player.Character.Weapons.inSlot(WeaponSlot.Handgun) == Weapon.HANDGUN_DEAGLE)
				{
					e.Graphics.DrawSprite(eagle,(0.500f), (0.200f), bronWidth, bronHeight, 0.000000f);
					if(zapamietaj == 6)
					{
						e.Graphics.DrawText(eagleName, new RectangleF(0.5f, 0.35f, 0f, 0f), TextAlignment.Center | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);
					}
				}
				else if (Player.Character.Weapons.inSlot(WeaponSlot.Handgun) == Weapon.PISTOL_44)
				{
					e.Graphics.DrawSprite(p44,(0.500f), (0.200f), bronWidth, bronHeight, 0.000000f);
					if(zapamietaj == 6)
					{
						e.Graphics.DrawText(p44Name, new RectangleF(0.5f, 0.35f, 0f, 0f), TextAlignment.Center | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);
					}
				}
				
				// The thrown count shows only the stored Ammo, right-aligned at 0.38 + aspect,
				// with no clip part.
				if (Player.Character.Weapons.inSlot(WeaponSlot.Thrown) == Weapon.THROWN_GRENADE || Player.Character.Weapons.inSlot(WeaponSlot.Thrown) == Weapon.THROWN_MOLOTOV || Player.Character.Weapons.inSlot(WeaponSlot.Thrown) == Weapon.THROWN_STICKYBOMB)
				{
					e.Graphics.DrawText("" + ammoThrow, new RectangleF(0.38f + aspect, 0.333f, 0f, 0f), TextAlignment.Right | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);
				}
				if (Player.Character.Weapons.inSlot(WeaponSlot.Thrown) == Weapon.THROWN_GRENADE)
				{
					e.Graphics.DrawSprite(grenade,(0.37f + aspect), (0.29f), bronWidth, bronHeight, 0.000000f);
					if(zapamietaj == 5)
					{
						e.Graphics.DrawText(grenadeName, new RectangleF(0.5f, 0.35f, 0f, 0f), TextAlignment.Center | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);
					}
				}
				else if (Player.Character.Weapons.inSlot(WeaponSlot.Thrown) == Weapon.THROWN_MOLOTOV)
				{
					e.Graphics.DrawSprite(molotov,(0.37f + aspect), (0.29f), bronWidth, bronHeight, 0.000000f);
					if(zapamietaj == 5)
					{
						e.Graphics.DrawText(molotovName, new RectangleF(0.5f, 0.35f, 0f, 0f), TextAlignment.Center | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);
					}
				}
				else if (Player.Character.Weapons.inSlot(WeaponSlot.Thrown) == Weapon.THROWN_STICKYBOMB)
				{
					e.Graphics.DrawSprite(sticky,(0.37f + aspect), (0.29f), bronWidth, bronHeight, 0.000000f);
					if(zapamietaj == 5)
					{
						e.Graphics.DrawText(stickyName, new RectangleF(0.5f, 0.35f, 0f, 0f), TextAlignment.Center | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);
					}
				}
				
				
				// The heavy weapon slot sits in the left column at 0.348 + aspect, mirroring the
				// SMG slot's height.
				if (Player.Character.Weapons.inSlot(WeaponSlot.HeavyWeapon) == Weapon.HEAVY_RPG || Player.Character.Weapons.inSlot(WeaponSlot.HeavyWeapon) == Weapon.HEAVY_GRENADELAUNCHER)
				{
					e.Graphics.DrawText("" + (Player.Character.Weapons.AnyHeavyWeapon.Ammo - ammoHeavy), new RectangleF(0.348f + aspect, 0.51f, 0f, 0f), TextAlignment.Right | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);
					e.Graphics.DrawText(" / " + ammoHeavy, new RectangleF(0.348f + aspect, 0.510f, 0f, 0f), TextAlignment.Left | TextAlignment.NoClip, Color.Gray, ammoFont);
				}
				if (Player.Character.Weapons.inSlot(WeaponSlot.HeavyWeapon) == Weapon.HEAVY_RPG)
				{
					e.Graphics.DrawSprite(rpg,(0.348f + aspect), (0.450f), bronWidth, bronHeight, 0.000000f);
					if(zapamietaj == 4)
					{
						e.Graphics.DrawText(rpgName, new RectangleF(0.5f, 0.35f, 0f, 0f), TextAlignment.Center | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);
						return;
					}
				}
				else if (Player.Character.Weapons.inSlot(WeaponSlot.HeavyWeapon) == Weapon.HEAVY_GRENADELAUNCHER)
				{
					e.Graphics.DrawSprite(grenadeL,(0.348f + aspect), (0.450f), bronWidth, bronHeight, 0.000000f);
					if(zapamietaj == 4)
					{
						e.Graphics.DrawText(grenadeLName, new RectangleF(0.5f, 0.35f, 0f, 0f), TextAlignment.Center | TextAlignment.NoClip, Color.WhiteSmoke, ammoFont);
					}
				}
			}
        }

        /// <summary>
        /// Reads a whole file into a byte array for the Texture constructor. The stream is opened
        /// read-only, letting other readers share the file; the array is sized from the stream
        /// length, filled with one Read call, and then the stream is closed.
        /// </summary>
        byte[] loadFile(string path)
        {
            var fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
            var memfile = new byte[fs.Length];
            fs.Read(memfile, 0, Convert.ToInt32(fs.Length));
            fs.Close();
            return memfile;
        }
	}
}
