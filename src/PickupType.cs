/*
 * Serializable enum listing seven pickup kinds, from Health to StickGrenades.
 */
using System;

[Serializable]
public enum PickupType
{
	Health,
	Rockets,
	Magazines,
	SniperMagazines,
	Shells,
	Projectiles,
	StickGrenades
}
