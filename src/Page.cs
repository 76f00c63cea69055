/*
 * Serializable enum of page values, with None as the first.
 */
using System;

[Serializable]
public enum Page
{
	None,
	Main,
	Options,
	Credits
}
