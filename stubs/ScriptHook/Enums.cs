// A plain stand-in for the script hook's enums: the members that src/GTA_5_HUD.cs names.
using System;

namespace GTA
{
	public enum Weapon
	{
		UNARMED, MELEE_BAT, MELEE_KNIFE, MELEE_POOLCUE,
		HANDGUN_GLOCK, HANDGUN_DEAGLE, PISTOL_44,
		SMG_MP5, SMG_UZI, SMG_ASSAULT, SMG_GOLD,
		SHOTGUN_PUMP, SHOTGUN_COMBATSHOTGUN, SHOTGUN_AA12, SHOTGUN_ASSAULT,
		ASSAULT_AK47, ASSAULT_M4, ASSAULT_M249,
		SNIPER_SNIPERRIFLE, SNIPER_HEAVY, SNIPER_ADVANCEDRIFLE,
		HEAVY_RPG, HEAVY_GRENADELAUNCHER,
		THROWN_GRENADE, THROWN_MOLOTOV, THROWN_STICKYBOMB,
		PARACHUTE
	}

	public enum WeaponSlot { Unarmed, Melee, Handgun, SMG, Shotgun, AssaultRifle, SniperRifle, HeavyWeapon, Thrown, Thrown2 }

	public enum GameKey { Accelerate, Brake, Damage, ActionCharacterWheel }

	public enum FontScaling { FontSize, Pixel, ScreenUnits }

	[Flags]
	public enum TextAlignment { Left = 1, Center = 2, Right = 4, NoClip = 8 }
}
