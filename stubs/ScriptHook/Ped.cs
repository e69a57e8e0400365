// A plain stand-in for the game's player, its ped and the ped's weapons. The host sets the ped's
// flags and gives weapons with Weapons.Give; nothing of the game itself is run.
using System;
using System.Collections.Generic;

namespace GTA
{
	public class Player
	{
		public Ped Character { get; } = new Ped();
	}

	public class Ped
	{
		public bool BlockWeaponSwitching { get; set; }
		public bool isAlive { get; set; } = true;
		public bool isDead { get; set; }
		public bool isInWater { get; set; }
		public bool isOnFire { get; set; }
		public bool isRagdoll { get; set; }
		public PedTasks Task { get; } = new PedTasks();
		public Weapons Weapons { get; } = new Weapons();
	}

	public class PedTasks
	{
		public void ClearSecondary()
		{
			Console.WriteLine("task ClearSecondary");
		}

		public void ClearAll()
		{
			Console.WriteLine("task ClearAll");
		}
	}

	/// <summary>
	/// The ped's inventory: one weapon a slot, fists always in Unarmed. An empty slot answers
	/// with a weapon of no type (-1), which equals no member of Weapon.
	/// </summary>
	public class Weapons
	{
		private const Weapon None = (Weapon)(-1);
		private readonly Dictionary<WeaponSlot, Items.Weapon> slots = new Dictionary<WeaponSlot, Items.Weapon>();
		private Weapon held = Weapon.UNARMED;

		public Weapons()
		{
			Give(Weapon.UNARMED, 0, 0, 0);
		}

		/// <summary>The ped now owns the weapon, in place of what its slot held.</summary>
		public void Give(Weapon type, int ammo, int ammoInClip, int maxAmmoInClip)
		{
			slots[SlotOf(type)] = new Items.Weapon(this, type) { Ammo = ammo, AmmoInClip = ammoInClip, MaxAmmoInClip = maxAmmoInClip };
		}

		public Weapon CurrentType
		{
			get { return Owns(held) ? held : Weapon.UNARMED; }
		}

		public Items.Weapon Current
		{
			get { return FromType(CurrentType); }
		}

		public Weapon inSlot(WeaponSlot slot)
		{
			return InSlot(slot).Type;
		}

		public Items.Weapon FromType(Weapon type)
		{
			return Owns(type) ? InSlot(SlotOf(type)) : new Items.Weapon(this, None);
		}

		/// <summary>The ped holds the weapon, if it owns it.</summary>
		public void Select(Weapon type)
		{
			if (Owns(type))
				held = type;
		}

		public Items.Weapon AnyHandgun { get { return InSlot(WeaponSlot.Handgun); } }
		public Items.Weapon AnySMG { get { return InSlot(WeaponSlot.SMG); } }
		public Items.Weapon AnyShotgun { get { return InSlot(WeaponSlot.Shotgun); } }
		public Items.Weapon AnyAssaultRifle { get { return InSlot(WeaponSlot.AssaultRifle); } }
		public Items.Weapon AnySniperRifle { get { return InSlot(WeaponSlot.SniperRifle); } }
		public Items.Weapon AnyHeavyWeapon { get { return InSlot(WeaponSlot.HeavyWeapon); } }
		public Items.Weapon AnyThrown { get { return InSlot(WeaponSlot.Thrown); } }
		public Items.Weapon AnyMelee { get { return InSlot(WeaponSlot.Melee); } }
		public Items.Weapon Unarmed { get { return InSlot(WeaponSlot.Unarmed); } }

		/// <summary>All owned weapons, for the host to show.</summary>
		public IEnumerable<Items.Weapon> Owned
		{
			get { return slots.Values; }
		}

		internal void Remove(Items.Weapon weapon)
		{
			if (slots.TryGetValue(SlotOf(weapon.Type), out var owned) && owned == weapon)
				slots.Remove(SlotOf(weapon.Type));
		}

		private bool Owns(Weapon type)
		{
			return type != None && inSlot(SlotOf(type)) == type;
		}

		private Items.Weapon InSlot(WeaponSlot slot)
		{
			return slots.TryGetValue(slot, out var weapon) ? weapon : new Items.Weapon(this, None);
		}

		private static WeaponSlot SlotOf(Weapon type)
		{
			switch (type)
			{
				case Weapon.UNARMED: return WeaponSlot.Unarmed;
				case Weapon.MELEE_BAT: case Weapon.MELEE_KNIFE: case Weapon.MELEE_POOLCUE: return WeaponSlot.Melee;
				case Weapon.HANDGUN_GLOCK: case Weapon.HANDGUN_DEAGLE: case Weapon.PISTOL_44: return WeaponSlot.Handgun;
				case Weapon.SMG_MP5: case Weapon.SMG_UZI: case Weapon.SMG_ASSAULT: case Weapon.SMG_GOLD: return WeaponSlot.SMG;
				case Weapon.SHOTGUN_PUMP: case Weapon.SHOTGUN_COMBATSHOTGUN: case Weapon.SHOTGUN_AA12: case Weapon.SHOTGUN_ASSAULT: return WeaponSlot.Shotgun;
				case Weapon.ASSAULT_AK47: case Weapon.ASSAULT_M4: case Weapon.ASSAULT_M249: return WeaponSlot.AssaultRifle;
				case Weapon.SNIPER_SNIPERRIFLE: case Weapon.SNIPER_HEAVY: case Weapon.SNIPER_ADVANCEDRIFLE: return WeaponSlot.SniperRifle;
				case Weapon.HEAVY_RPG: case Weapon.HEAVY_GRENADELAUNCHER: return WeaponSlot.HeavyWeapon;
				case Weapon.THROWN_GRENADE: case Weapon.THROWN_MOLOTOV: case Weapon.THROWN_STICKYBOMB: return WeaponSlot.Thrown;
				case Weapon.PARACHUTE: return WeaponSlot.Thrown2;
				default: return (WeaponSlot)(-1);
			}
		}
	}
}

namespace GTA.Items
{
	/// <summary>An owned weapon with its ammo. It compares equal to, and converts to, its type.</summary>
	public class Weapon
	{
		private readonly Weapons owner;

		internal Weapon(Weapons owner, GTA.Weapon type)
		{
			this.owner = owner;
			Type = type;
		}

		public GTA.Weapon Type { get; }
		/// <summary>All its rounds, the clip's included.</summary>
		public int Ammo { get; set; }
		public int AmmoInClip { get; set; }
		public int MaxAmmoInClip { get; set; }

		/// <summary>Takes it out of the inventory.</summary>
		public void Remove()
		{
			owner.Remove(this);
		}

		public static implicit operator GTA.Weapon(Weapon weapon)
		{
			return weapon.Type;
		}
	}
}
