/*
 * On mouse release over this object, loads the scene named Youtube.
 */
using System;
using UnityEngine;

[Serializable]
public class YoutubeLinkButton : MonoBehaviour
{
	public void OnMouseUp()
	{
		Application.LoadLevel("Youtube");
	}
}
