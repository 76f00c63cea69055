// The start: does the Unity engine's part on the stand-in in stubs/UnityEngine, creating a small scene
// and calling its scripts' event methods in order, then prints what the scripts in src/ did.
using System;
using System.Collections;
using UnityEngine;

// Makes a GameObject, which joins GameObject.all (the list Physics.OverlapSphere searches), moves
// it to x on the x axis and attaches a new T.
T Place<T>(float x) where T : Component, new()
{
	GameObject go = new GameObject();
	go.transform.position = new Vector3(x, 0f, 0f);
	return go.AddComponent<T>();
}

Receiver player = Place<Receiver>(0f);
player.gameObject.tag = "Player";
RespawnPlayer respawn = Place<RespawnPlayer>(0f);
respawn.Player = player.gameObject;
respawn.SpawnPoints = new[] { Place<Transform>(-10f), Place<Transform>(10f) };
respawn.Awake();
Console.WriteLine($"Player spawned at {player.transform.position}");

Medic pack = Place<Medic>(0f);
pack.OnTriggerEnter(player.gameObject.AddComponent<Collider>());
Console.WriteLine($"Medic pack destroyed: {pack.gameObject.destroyed}");

Explosion explosion = Place<Explosion>(30f);
explosion.gameObject.AddComponent<ParticleEmitter>();
// The enemy is 2.5 units from the explosion at 30, the same gap the near object has in the tests.
Receiver enemy = Place<Receiver>(32.5f);
enemy.gameObject.AddComponent<Collider>();
Rigidbody body = enemy.gameObject.AddComponent<Rigidbody>();
IEnumerator start = explosion.Start();
// Drains the coroutine in one pass: any WaitForSeconds it yields is skipped, so no time passes
// between its steps.
while (start.MoveNext()) { }
Console.WriteLine($"Enemy thrown with velocity {body.velocity}");

SlowMo slowMo = Place<SlowMo>(0f);
Wave2Timer wave2 = Place<Wave2Timer>(0f);
// The button is held for one Update only, so SlowMo sees a single press and later frames don't
// toggle it back.
Input.buttonDown = "Slow";
slowMo.Update();
Input.buttonDown = null;
Console.WriteLine($"Slow motion: time scale {Time.timeScale}");
// Runs until a script calls Application.LoadLevel; each frame lasts 0.1 s scaled by the current
// time scale, for example 0.03 s at 0.3.
for (int frame = 1; Application.loadedLevelName == null; frame++)
{
	float timeScale = Time.timeScale;
	Time.deltaTime = 0.1f * timeScale;
	slowMo.Update();
	wave2.Update();
	if (Time.timeScale != timeScale)
		Console.WriteLine($"Frame {frame}: slow motion ran out, time scale {Time.timeScale}");
}
Console.WriteLine($"Level loaded: {Application.loadedLevelName}");

Place<TwitterLinkButton>(0f).OnMouseUp();
Console.WriteLine($"Level loaded: {Application.loadedLevelName}");
Place<YoutubeLinkButton>(0f).OnMouseUp();
Console.WriteLine($"Level loaded: {Application.loadedLevelName}");

class Receiver : MonoBehaviour
{
	public void Medic(float hitPoints) => Console.WriteLine($"Player healed by {hitPoints}");
	public void ApplyDamage(float damage) => Console.WriteLine($"Enemy took {damage} damage");
}
