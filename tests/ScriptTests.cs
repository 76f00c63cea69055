/*
 * Xunit tests that run the scripts in src/ on the stub engine. Each test builds objects with
 * Place, calls their event methods directly and checks the fields the stubs record. The
 * constructor runs before every test and clears GameObject.all, deltaTime, timeScale and the
 * loaded level name, because they are static and would otherwise carry over from earlier tests.
 * Coroutines are stepped with MoveNext so state can be checked between yields.
 */
using UnityEngine;
using Xunit;

public class Receiver : MonoBehaviour
{
	public float damage, healed;

	public void ApplyDamage(float value) { damage += value; }
	public void Medic(float value) { healed += value; }
}

public class ScriptTests
{
	public ScriptTests()
	{
		GameObject.all.Clear();
		Time.deltaTime = 0f; Time.timeScale = 1f;
		Application.loadedLevelName = null;
	}

	static T Place<T>(float x) where T : Component, new()
	{
		GameObject go = new GameObject();
		go.transform.position = new Vector3(x, 0f, 0f);
		return go.AddComponent<T>();
	}

	[Fact]
	public void ExplosionDamagesAndThrowsWhatIsNear()
	{
		Explosion explosion = Place<Explosion>(0f);
		ParticleEmitter emitter = explosion.gameObject.AddComponent<ParticleEmitter>();
		Receiver near = Place<Collider>(2.5f).gameObject.AddComponent<Receiver>();
		Rigidbody body = near.gameObject.AddComponent<Rigidbody>();
		Receiver far = Place<Collider>(6f).gameObject.AddComponent<Receiver>();
		var start = explosion.Start();
		// The first step runs up to the first yield, so damage, force and emission are checked
		// before the second step.
		start.MoveNext();
		Assert.Equal(50f, near.damage, 3);
		Assert.Equal(0f, far.damage);
		// The body is at x 2.5 and the explosion at 0, so x is positive; the stub lowers the
		// explosion origin by upwardsModifier, which gives the positive y.
		Assert.True(body.velocity.x > 0f && body.velocity.y > 0f);
		Assert.True(emitter.emit);
		start.MoveNext();
		Assert.False(emitter.emit);
		Assert.Equal(2f, explosion.gameObject.destroyDelay);
	}

	[Fact]
	public void MedicHealsOnlyThePlayer()
	{
		Medic pack = Place<Medic>(0f);
		pack.sound = new AudioClip();
		pack.OnTriggerEnter(Place<Collider>(0f));
		Assert.False(pack.gameObject.destroyed);
		Receiver player = Place<Receiver>(0f);
		Collider child = Place<Collider>(0f);
		player.gameObject.tag = child.gameObject.tag = "Player";
		child.transform.parent = player.transform;
		// The child's own object has no Receiver, so the 50 healing can reach the player only
		// through the parent link set just above.
		pack.OnTriggerEnter(child);
		Assert.Equal(50f, player.healed);
		Assert.Same(pack.sound, AudioSource.lastPlayed);
		Assert.True(pack.gameObject.destroyed);
	}

	[Fact]
	public void RespawnPlayerStandsOnASpawnPoint()
	{
		RespawnPlayer respawn = Place<RespawnPlayer>(0f);
		respawn.Player = new GameObject();
		respawn.SpawnPoints = new[] { Place<Transform>(1f), Place<Transform>(2f) };
		respawn.Awake();
		Assert.Contains(respawn.Player.transform.position.x, new[] { 1f, 2f });
	}

	[Fact]
	public void SlowMoTogglesAndRunsOut()
	{
		SlowMo slowMo = Place<SlowMo>(0f);
		Input.buttonDown = "Slow";
		slowMo.Update();
		// Slow motion scales fixedDeltaTime with timeScale: 0.02 × 0.3 = 0.006.
		Assert.Equal((0.3f, 0.006f), (Time.timeScale, Time.fixedDeltaTime));
		slowMo.Update();
		Assert.Equal((1f, 0.02f), (Time.timeScale, Time.fixedDeltaTime));
		// The button is still down, so this turns slow motion on again; then a single 2.1 s frame
		// without the button is enough to end it.
		slowMo.Update();
		Input.buttonDown = null;
		Time.deltaTime = 2.1f;
		slowMo.Update();
		Assert.Equal((1f, 0.02f), (Time.timeScale, Time.fixedDeltaTime));
	}

	[Fact]
	public void WaveTimersLoadTheNextWaveAfterTenSeconds()
	{
		Wave2Timer wave2 = Place<Wave2Timer>(0f);
		Wave3Timer wave3 = Place<Wave3Timer>(0f);
		Time.deltaTime = 5f;
		// Two 5 s frames make 10 s and load nothing; the third, at 15 s, loads the next wave.
		wave2.Update(); wave2.Update(); wave3.Update(); wave3.Update();
		Assert.Null(Application.loadedLevelName);
		wave2.Update();
		Assert.Equal("Wave 2 Loading", Application.loadedLevelName);
		wave3.Update();
		Assert.Equal("Wave 3 Loading", Application.loadedLevelName);
	}

	[Fact]
	public void LinkButtonsLoadTheirScenes()
	{
		Place<TwitterLinkButton>(0f).OnMouseUp();
		Assert.Equal("Twitter", Application.loadedLevelName);
		Place<YoutubeLinkButton>(0f).OnMouseUp();
		Assert.Equal("Youtube", Application.loadedLevelName);
	}
}
