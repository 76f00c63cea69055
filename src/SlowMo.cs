/*
 * Switches time between normal and 0.3 speed on the Slow button, and forces normal speed once
 * slowTimeAllowed seconds of slowed time pass.
 */
using System;
using UnityEngine;

[Serializable]
public class SlowMo : MonoBehaviour
{
	public float currentSlowMo;
	public float slowTimeAllowed;

	public SlowMo()
	{
		slowTimeAllowed = 2f;
	}

	public void Update()
	{
		if (Input.GetButtonDown("Slow"))
		{
			if (Time.timeScale != 1f)
			{
				Time.timeScale = 1f;
			}
			else
			{
				Time.timeScale = 0.3f;
			}
			// Keeps physics in step with the new speed: at 0.3 the fixed step becomes 0.006.
			Time.fixedDeltaTime = 0.02f * Time.timeScale;
		}
		if (Time.timeScale == 0.3f)
		{
			// deltaTime is already scaled, so this counts slowed game time, not real time.
			currentSlowMo += Time.deltaTime;
		}
		if (currentSlowMo > slowTimeAllowed)
		{
			currentSlowMo = 0;
			Time.timeScale = 1f;
			Time.fixedDeltaTime = 0.02f;
		}
	}
}
