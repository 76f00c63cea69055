/*
 * Serializable enum with two fire modes: semi and auto.
 */
using System;

[Serializable]
public enum FireMode
{
	semi,
	auto
}
