/*
 * On start, damages every collider within explosionRadius and pushes their rigidbodies, briefly
 * emits particles if an emitter is attached, then destroys its own game object after
 * explosionTimeout seconds. Damage falls off linearly with distance.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Explosion : MonoBehaviour
{
	public float explosionRadius;
	public float explosionPower;
	public float explosionDamage;
	public float explosionTimeout;

	public Explosion()
	{
		explosionRadius = 5f;
		explosionPower = 10f;
		explosionDamage = 100f;
		explosionTimeout = 2f;
	}

	public IEnumerator Start()
	{
		Vector3 explosionPosition = transform.position;
		Collider[] colliders = Physics.OverlapSphere(explosionPosition, explosionRadius);
		int i = 0;
		while (i < colliders.Length)
		{
			Collider hit = colliders[i];
			Vector3 closestPoint = hit.ClosestPointOnBounds(explosionPosition);
			float distance = Vector3.Distance(closestPoint, explosionPosition);
			// Distance is measured to the closest bounds point: at 2.5 units with radius 5, 1 -
			// 0.5 = 0.5, times 100 damage gives 50. At or beyond the radius the damage is zero.
			float hitPoints = 1f - Mathf.Clamp01(distance / explosionRadius);
			hitPoints *= explosionDamage;
			// Colliders with no ApplyDamage receiver are passed over without error.
			hit.SendMessage("ApplyDamage", hitPoints, SendMessageOptions.DontRequireReceiver);
			i++;
		}
		colliders = Physics.OverlapSphere(explosionPosition, explosionRadius);
		int j = 0;
		while (j < colliders.Length)
		{
			Collider hit = colliders[j];
			if (hit.GetComponent<Rigidbody>())
			{
				// The final argument lifts the push point, so the force also throws bodies upward.
				hit.GetComponent<Rigidbody>().AddExplosionForce(explosionPower, explosionPosition, explosionRadius, 3f);
			}
			j++;
		}
		if (GetComponent<ParticleEmitter>())
		{
			GetComponent<ParticleEmitter>().emit = true;
			// The coroutine pauses only when an emitter exists; otherwise destruction is scheduled
			// at once.
			yield return new WaitForSeconds(0.5f);
			GetComponent<ParticleEmitter>().emit = false;
		}
		Destroy(gameObject, explosionTimeout);
	}
}
