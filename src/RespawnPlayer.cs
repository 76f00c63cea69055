/*
 * Places Player at a random spawn point on Awake.
 */
using UnityEngine;

[System.Serializable]
public class RespawnPlayer : MonoBehaviour {
	
	public Transform[] SpawnPoints;
	public GameObject Player;

	public virtual void Awake(){
		// Integer Random.Range excludes its maximum, so the index stays within SpawnPoints.
		Player.transform.position = SpawnPoints[Random.Range(0, SpawnPoints.Length)].transform.position;
	}

	public virtual void Main(){
	}

}
