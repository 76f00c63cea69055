/*
 * Serializable enum of five fire modes, separate from FireMode, starting with none.
 */
using System;

[Serializable]
public enum fireMode
{
	none,
	semi,
	auto,
	burst,
	launcher
}
