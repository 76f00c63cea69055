/*
 * On contact with a Player-tagged collider, it passes hitPoints up that collider's hierarchy,
 * plays a sound and destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class Medic : MonoBehaviour {
	
	public float hitPoints;
	public AudioClip sound;

	public Medic(){
		hitPoints = 50.0f;
	}

	public virtual void OnTriggerEnter(Collider other){
		if(other.CompareTag("Player")){
			// No error occurs if nothing up the hierarchy handles a Medic message.
			other.SendMessageUpwards("Medic", hitPoints, SendMessageOptions.DontRequireReceiver);
			AudioSource.PlayClipAtPoint(sound, transform.position);
			Destroy(gameObject);
		}
	}

	public virtual void Main(){
	}

}
