/*
 * Checks the platformer scripts (movement, gun, rockets, enemies, bombs, spawner, water, score,
 * camera and teleports) in small scenes driven through the harness. Most tests start from one
 * shared stage in which the player stands on a floor box. Each test then feeds axis, button or
 * trigger lines and reads back rigidbody velocity, transforms, component fields or which named
 * objects still exist. Frame counts stand in for time: "frame N" runs N frames, so a delay shows
 * as an object or load that has not yet appeared after fewer frames and has appeared after more.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PlayerTests : GameTest
{
	/// <summary>The player on a floor, with a gun, the score, a camera, a health bar, water, a wall and an enemy.</summary>
	const string Scene =
		"scene 2 Stage\n" +
		"object Player : GameObject tag=Player, PlayerMovement, PlayerControl tauntDelay=0.5, Rigidbody2D, AudioSource, Animator, Collider2D\n" +
		"object Player/ground : Transform position=0,-1\n" +
		"object Player/Gun : Gun rocket=Rocket, AudioSource\n" +
		"object Floor : Transform position=0,-1, Collider2D size=10,1\n" +
		"object Score : Transform position=0.5,0.9,0, GUIText, Score\n" +
		"object Shadow : GUIText, ScoreShadow guiCopy=Score\n" +
		"object Camera : GameObject tag=MainCamera, Transform position=0,0,-10, CameraFollow\n" +
		"object HealthBar : GameObject tag=HealthBar\n" +
		"object Water : Remover splash=Splash, Collider2D\n" +
		"object Wall : Collider2D\n" +
		"object Enemy : GameObject tag=Enemy, Transform position=3,0, Enemy HP=1, Collider2D\n" +
		"prefab Rocket : Rigidbody2D, Rocket explosion=Boom, Collider2D\n" +
		"prefab Boom\n" +
		"prefab Splash\n" +
		"play 2\nframe";

	/// <summary>
	/// Reads the velocity of the Rigidbody2D on the first object with that name.
	/// </summary>
	static Vector2 Velocity(string name) { return Get<Rigidbody2D>(name).velocity; }

	[Fact]
	public void PlayerMovesAndJumpsOnlyOnTheGround()
	{
		// On the ground, an axis of 1 with Jump gives a velocity of (10, 10) in one frame and
		// turns the player right.
		Play(Scene + "\naxis Horizontal 1\nbutton Jump\nframe");
		Assert.Equal(new Vector2(10, 10), Velocity("Player"));
		Assert.True(Get<PlayerControl>("Player").facingRight);

		// The ground check is a linecast toward the ground child at y −1, which crosses the floor
		// box. Moving the floor to y 50 leaves it nothing to cross.
		EngineHost.Named("Floor").transform.position = new Vector3(0, 50, 0);
		Play("axis Horizontal -1\nbutton Jump\nframe");
		// Off the ground the velocity stays at (10, 10) despite the new axis and Jump, yet the
		// facing still flips left.
		Assert.Equal(new Vector2(10, 10), Velocity("Player"));
		Assert.False(Get<PlayerControl>("Player").facingRight);
	}

	[Fact]
	public void GunFiresARocketThatKillsAnEnemyForItsPoints()
	{
		Play(Scene + "\nbutton Fire1\nframe");
		Assert.Equal("Shoot", Get<Animator>("Player").trigger);
		Assert.True(Get<AudioSource>("Gun").isPlaying);
		// The rocket is spawned by the Gun child and moves right at speed 20.
		Assert.Equal(new Vector2(20, 0), Velocity("Rocket(Clone)"));

		// A rocket entering an enemy with 1 hit point removes both, leaves a Boom clone and adds
		// 100 to the score.
		Play("enter Enemy : Rocket(Clone)\nframe");
		Assert.Null(EngineHost.Named("Enemy"));
		Assert.Null(EngineHost.Named("Rocket(Clone)"));
		Assert.NotNull(EngineHost.Named("Boom(Clone)"));
		Assert.Equal(100, Get<Score>("Score").score);
	}

	[Fact]
	public void GunFiresLeftOnceThePlayerHasTurnedLeft()
	{
		// One frame with the axis at −1 turns the player before firing. The rocket then flies at
		// −20 and is turned 180 degrees about z.
		Play(Scene + "\naxis Horizontal -1\nframe\nbutton Fire1\nframe");
		Assert.Equal(new Vector2(-20, 0), Velocity("Rocket(Clone)"));
		Assert.Equal(180, EngineHost.Named("Rocket(Clone)").transform.rotation.eulerAngles.z);
	}

	[Fact]
	public void ShowPrintsEachComponentsStateButTheTransform()
	{
		// The final show comes after the player has fallen in water. That is why the camera's
		// CameraFollow prints as disabled.
		Play(Scene + "\nbutton Fire1\nframe\nenter Enemy : Rocket(Clone)\nframe\nshow Player\nshow Gun\nshow Score\nenter Water : Player\nframe\nshow Camera");
		Assert.Contains("  Animator: trigger=Shoot enabled=True", output);
		Assert.Contains("  AudioSource: isPlaying=True enabled=True", output);
		Assert.Contains("  GUIText: text=Score: 100 enabled=True", output);
		Assert.Contains("  CameraFollow: enabled=False", output);
		Assert.DoesNotContain(output, line => line.Contains("Transform:"));
	}

	[Fact]
	public void EnemyWithHitPointsLeftSurvivesAHit()
	{
		Play(Scene + "\nbutton Fire1\nframe");
		// Raising HP after the rocket is fired gives the enemy a hit to spare. It loses one point
		// and gives no score.
		Get<Enemy>("Enemy").HP = 2;
		Play("enter Enemy : Rocket(Clone)\nframe");
		Assert.NotNull(EngineHost.Named("Enemy"));
		Assert.Equal(1, Get<Enemy>("Enemy").HP);
		Assert.Equal(0, Get<Score>("Score").score);
	}

	[Fact]
	public void RocketSetsOffABombPickupThatHurtsTheEnemiesNearIt()
	{
		// The pickup's radius of 5 reaches the enemy at x 3 but not the one at x 30.
		Play(Scene.Replace("prefab Boom", "object Pickup : GameObject tag=BombPickup, Bomb bombRadius=5 explosion=Boom, Collider2D\n" +
			"object Far : GameObject tag=Enemy, Transform position=30,0, Enemy HP=1\nprefab Boom") + "\nbutton Fire1\nframe\nenter Pickup : Rocket(Clone)\nframe");
		Assert.Null(EngineHost.Named("Pickup"));
		Assert.Null(EngineHost.Named("Rocket(Clone)"));
		Assert.Null(EngineHost.Named("Enemy"));
		Assert.NotNull(EngineHost.Named("Far"));
	}

	[Fact]
	public void RocketPassesThePlayerExplodesOnAnythingElseAndGoesAfterTwoSeconds()
	{
		// A rocket entering the player is ignored and stays.
		Play(Scene + "\nbutton Fire1\nframe\nenter Player : Rocket(Clone)\nframe");
		Assert.NotNull(EngineHost.Named("Rocket(Clone)"));
		// After the 99 frames the rocket is still there. One more frame removes it, and this
		// timeout leaves no Boom.
		Play("frame 99");
		Assert.NotNull(EngineHost.Named("Rocket(Clone)"));
		Play("frame");
		Assert.Null(EngineHost.Named("Rocket(Clone)"));
		Assert.Null(EngineHost.Named("Boom(Clone)"));

		// Any other collider, such as the plain wall, makes the rocket explode and leave a Boom.
		Play("button Fire1\nframe\nenter Wall : Rocket(Clone)\nframe");
		Assert.Null(EngineHost.Named("Rocket(Clone)"));
		Assert.NotNull(EngineHost.Named("Boom(Clone)"));
	}

	[Fact]
	public void SpawnerMakesARandomEnemyAfterItsDelayAndThenAtItsRate()
	{
		Play("scene 2 Stage\nobject Spawner : Transform position=5,5, Spawner enemies=Enemy spawnDelay=1 spawnTime=1\n" +
			"object Spawner/Sparks : ParticleSystem\nprefab Enemy : GameObject tag=Enemy, Enemy\nplay 2\nframe 45");
		Assert.Empty(GameObject.FindGameObjectsWithTag("Enemy"));
		Play("frame 10");
		// The enemy appears at the spawner's position, and the spawner's child particle system
		// starts playing.
		Assert.Equal(new Vector3(5, 5, 0), GameObject.FindGameObjectWithTag("Enemy").transform.position);
		Assert.True(Get<ParticleSystem>("Sparks").isPlaying);
		// 50 more frames cover the one-second spawn rate, giving a second enemy.
		Play("frame 50");
		Assert.Equal(2, GameObject.FindGameObjectsWithTag("Enemy").Length);
	}

	int Loads()
	{
		// Counts loads of the stage scene, index 2. The first play makes one.
		return output.Count(line => line.StartsWith("level 2 "));
	}

	[Fact]
	public void PlayerFallingInWaterStopsTheCameraAndReloadsTheLevel()
	{
		Play(Scene + "\nframe");
		EngineHost.Named("Player").transform.position = new Vector3(2, 3, 0);
		Play("frame");
		// The camera follows the player's x and y and keeps its own z of −10.
		Assert.Equal(new Vector3(2, 3, -10), EngineHost.Named("Camera").transform.position);

		// The player entering water disables the camera follow, hides the health bar, removes the
		// player and leaves a splash at the player's position.
		Play("enter Water : Player\nframe");
		Assert.False(Get<CameraFollow>("Camera").enabled);
		Assert.False(EngineHost.Named("HealthBar").activeSelf);
		Assert.Null(EngineHost.Named("Player"));
		Assert.Equal(new Vector3(2, 3, 0), EngineHost.Named("Splash(Clone)").transform.position);
		// The reload is delayed. It has not happened after 98 frames and has happened after 2
		// more, bringing the player back.
		Play("frame 98");
		Assert.Equal(1, Loads());
		Play("frame 2");
		Assert.Equal(2, Loads());
		Assert.NotNull(EngineHost.Named("Player"));
	}

	[Fact]
	public void AnythingElseInWaterJustSplashesAndGoes()
	{
		// Water removes a non-player object with a splash, but the camera, the health bar and the
		// level stay as they were.
		Play(Scene + "\nenter Water : Enemy\nframe 150");
		Assert.Null(EngineHost.Named("Enemy"));
		Assert.NotNull(EngineHost.Named("Splash(Clone)"));
		Assert.True(Get<CameraFollow>("Camera").enabled);
		Assert.True(EngineHost.Named("HealthBar").activeSelf);
		Assert.Equal(1, Loads());
	}

	[Fact]
	public void ScoreTextChangesTauntAndItsShadowFollows()
	{
		Play(Scene);
		// A changed score updates the GUIText. The shadow copies that text and sits 0.005 below it
		// in y and at z −1.
		Get<Score>("Score").score = 300;
		Play("frame");
		Assert.Equal("Score: 300", Get<GUIText>("Score").text);
		Assert.Equal("Score: 300", Get<GUIText>("Shadow").text);
		Assert.Equal(new Vector3(0.5f, 0.895f, -1), EngineHost.Named("Shadow").transform.position);
		// The taunt sound does not play at once. It plays within 25 frames, with tauntDelay set to
		// 0.5.
		Assert.False(Get<AudioSource>("Player").isPlaying);
		Play("frame 25");
		Assert.True(Get<AudioSource>("Player").isPlaying);
	}

	[Fact]
	public void ParticleSortingLayerIsSetFromItsName()
	{
		Play("scene 2 Stage\nobject Sparks : ParticleSystem, Renderer, SetParticleSortingLayer sortingLayerName=Foreground\nplay 2\nframe");
		Assert.Equal("Foreground", Get<Renderer>("Sparks").sortingLayerName);
	}

	[Fact]
	public void PortalSendsTheBallToItsTargetAndNotStraightBack()
	{
		Play("scene 2 Stage\nobject A : Collider2D, Teleport target=B\nobject B : Transform position=10,0, Collider2D, Teleport target=A\n" +
			"object Ball : Collider2D\nplay 2\nenter A : Ball");
		Assert.Equal(new Vector3(10, 0, 0), EngineHost.Named("Ball").transform.position);
		// Landing in B right after a teleport does not send the ball straight back. It only goes
		// back after it has exited B and entered again.
		Play("enter B : Ball");
		Assert.Equal(new Vector3(10, 0, 0), EngineHost.Named("Ball").transform.position);
		Play("exit B : Ball\nenter B : Ball");
		Assert.Equal(new Vector3(0, 0, 0), EngineHost.Named("Ball").transform.position);
		Assert.Contains("log: Enter!", output);
	}

	[Fact]
	public void TubeSendsTheBallOutOfTheOtherEndAlongItsRight()
	{
		Play("scene 2 Stage\nobject A : Collider2D, Teleport2 otherEnd=B\nobject B : Transform position=10,0 rotation=0,0,90, Collider2D, Teleport2 otherEnd=A\n" +
			"object Ball : Collider2D, Rigidbody2D velocity=3,4\nplay 2\nexit A : Ball");
		Assert.Equal(10, EngineHost.Named("Ball").transform.position.x, 3);
		Assert.Equal(-0.15f, EngineHost.Named("Ball").transform.position.y, 3);
		Assert.Equal(5, Velocity("Ball").y, 3);
		// The first exit after arriving is ignored, so the ball stays at B.
		Play("exit B : Ball");
		Assert.Equal(10, EngineHost.Named("Ball").transform.position.x, 3);
		Play("exit B : Ball");
		// The next exit sends the ball to A, 0.15 back along A's right, with the speed of 5 now
		// along x.
		Assert.Equal(-0.15f, EngineHost.Named("Ball").transform.position.x, 3);
		Assert.Equal(new Vector2(5, 0), Velocity("Ball"));
	}
}
