/*
 * On mouse release over this object, loads the scene named Twitter.
 */
using System;
using UnityEngine;

[Serializable]
public class TwitterLinkButton : MonoBehaviour
{
	public void OnMouseUp()
	{
		Application.LoadLevel("Twitter");
	}
}
