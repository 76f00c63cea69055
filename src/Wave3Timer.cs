/*
 * Counts down ten seconds of scaled time, then loads the "Wave 3 Loading" scene.
 */
using System;
using UnityEngine;

[Serializable]
public class Wave3Timer : MonoBehaviour
{
	public float timer;

	public Wave3Timer()
	{
		timer = 10f;
	}

	public void Update()
	{
		timer -= Time.deltaTime;
		if (timer < 0)
		{
			Application.LoadLevel("Wave 3 Loading");
		}
	}
}
