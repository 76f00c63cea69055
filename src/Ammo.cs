/*
 * Serializable enum with two ammunition kinds: Magazines and Bullets.
 */
using System;

[Serializable]
public enum Ammo
{
	Magazines,
	Bullets
}
