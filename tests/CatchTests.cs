/*
 * Tests catching by NPCDetector, the shooter's fire and death through ShooterController, and
 * delayed respawns from SpawnManager. Each test builds objects with the SceneTest helpers and
 * calls engine messages such as OnTriggerStay or OnTriggerEnter directly through SendMessage, so
 * no physics runs. It then moves the clock with EngineHost.Run and checks component state before
 * and after each delay. The static game state (Constants.currentLevelType,
 * Variables.currentMissionCount) is set at the top of each test that reads it.
 */
using RAIN.Core;
using UnityEngine;
using Xunit;

public class CatchTests : SceneTest
{
	/// <summary>
	/// The jaws are a child of the player at (0, 0, 2). The player gets an Animator because the
	/// bite flag is read from the jaws' parent.
	/// </summary>
	GameObject Jaws()
	{
		GameObject player = Player();
		player.AddComponent<Animator>();
		GameObject jaws = At(Make("Jaws", player), 0f, 0f, 2f);
		jaws.AddComponent<NPCDetector>();
		return jaws;
	}

	/// <summary>
	/// Two BoxColliders let the first test's Assert.All show that every collider is disabled, not
	/// just the first one found. Rig adds one child, which the tests use both as the AIRig holder
	/// and as child 0.
	/// </summary>
	GameObject Prey(string name, string tag)
	{
		GameObject prey = At(Make(name, null, tag), 5f, 0f, 5f);
		prey.AddComponent<BoxCollider>();
		prey.AddComponent<BoxCollider>();
		prey.AddComponent<Rigidbody>();
		prey.AddComponent<Animator>();
		Rig(prey);
		return prey;
	}

	[Fact]
	public void JawsCatchAnEnemyAndHoldItAtTheirOrigin()
	{
		// A human-killing level with an Enemy-tagged diver, so the catch counts. Starting the
		// count at 3 makes the single decrement visible as 2.
		Constants.currentLevelType = Constants.LevelType.HUMAN_KILLING;
		Variables.currentMissionCount = 3;
		GameObject jaws = Jaws();
		GameObject prey = Prey("Diver", "Enemy");
		GameObject rigObject = prey.GetComponentInChildren<AIRig>().gameObject;

		// These effects land during the trigger call itself. Parenting, moving and counting come
		// only after a delay.
		jaws.SendMessage("OnTriggerStay", prey.GetComponent<Collider>());
		Assert.True(jaws.transform.parent.GetComponent<Animator>().GetBool("Bite"));
		Assert.All(prey.GetComponents<Collider>(), c => Assert.False(c.enabled));
		Assert.False(rigObject.activeSelf);
		Assert.True(prey.GetComponent<Animator>().GetBool("Death"));
		// Index 1 because child 0 is the object Rig added, so the splat is the next child.
		Assert.Equal("BloodSplat(Clone)", prey.transform.GetChild(1).name);
		Assert.True(prey.GetComponent<Rigidbody>().isKinematic);
		Assert.Null(prey.transform.parent);

		// Between 0 and 0.35 s the prey is parented to the jaws and moved onto their position. The
		// count drops by one, and the tag is cleared so the prey no longer counts as an Enemy.
		EngineHost.Run(0.35f);
		Assert.Same(jaws.transform, prey.transform.parent);
		Assert.Equal(jaws.transform.position, prey.transform.position);
		Assert.Equal(2, Variables.currentMissionCount);
		Assert.Equal("Untagged", prey.tag);
	}

	[Fact]
	public void JawsTakeOneCatchEvery1point6SecondsAndCountOnlyTheLevelsPrey()
	{
		// In an animal-killing level the Enemy-tagged jet ski is ignored: it keeps its single Rig
		// child, with no splat. Only the Animal-tagged fish counts toward the mission.
		Constants.currentLevelType = Constants.LevelType.ANIMAL_KILLING;
		Variables.currentMissionCount = 3;
		GameObject jaws = Jaws();
		GameObject ski = Prey("Jet_Ski", "Enemy");
		GameObject fish = Prey("Fish", "Animal");

		jaws.SendMessage("OnTriggerStay", ski.GetComponent<Collider>());
		Assert.Equal(1, ski.transform.childCount);
		// Unlike the first test's instant catch, the fish survives here. It is still alive at 1.5
		// s and is caught at 1.7 s, bracketing the 1.6 s interval in the test's name.
		jaws.SendMessage("OnTriggerStay", fish.GetComponent<Collider>());
		Assert.False(fish.GetComponent<Animator>().GetBool("Death"));
		EngineHost.Run(1.5f);
		Assert.Equal(3, Variables.currentMissionCount);
		jaws.SendMessage("OnTriggerStay", fish.GetComponent<Collider>());
		Assert.False(fish.GetComponent<Animator>().GetBool("Death"));
		EngineHost.Run(0.2f);
		jaws.SendMessage("OnTriggerStay", fish.GetComponent<Collider>());
		Assert.True(fish.GetComponent<Animator>().GetBool("Death"));
		EngineHost.Run(0.35f);
		Assert.Equal(2, Variables.currentMissionCount);
	}

	[Fact]
	public void ShooterFiresEveryTwoSecondsWhileThePlayerIsInItsArea()
	{
		// The shooter is built inactive so its serialized gunShotEffect and Gun are set before it
		// is switched on. The Frame then lets its start-up run.
		SoundManager sound = Sound();
		GameObject player = Player();
		var health = player.AddComponent<PlayerController>();
		GameObject shooter = Make("Shooter", null, "Enemy");
		shooter.SetActive(false);
		shooter.AddComponent<Animator>();
		var controller = shooter.AddComponent<ShooterController>();
		var effect = shooter.AddComponent<ParticleSystem>();
		EngineHost.SetSerializedField(controller, "gunShotEffect", effect);
		GameObject gun = At(Make("Gun", shooter), 0f, 1f, 0.5f);
		EngineHost.SetSerializedField(controller, "Gun", gun);
		shooter.SetActive(true);
		EngineHost.Frame();

		shooter.SendMessage("OnTriggerEnter", player.GetComponent<Collider>());
		Assert.True(Variables.isHumanArea);
		// No shot by 1.9 s, one by 2.1 s. Each shot costs 3 health, so after 2 more seconds the
		// player is down 6.
		EngineHost.Run(1.9f);
		Assert.Equal(Constants.PLAYER_TOTAL_HEALTH, health.health);
		EngineHost.Run(0.2f);
		Assert.True(shooter.GetComponent<Animator>().GetBool("IsShoot"));
		Assert.True(effect.isPlaying);
		Assert.Equal("shooterSound", sound.gamePlayEffectsSource.oneShots[0].name);
		// The muzzle particles appear at the gun's world position, which is (0, 1, 0.5) with the
		// shooter at the origin.
		Assert.Equal(gun.transform.position, GameObject.Find("GunParticles(Clone)").transform.position);
		Assert.Equal(Constants.PLAYER_TOTAL_HEALTH - 3, health.health);
		EngineHost.Run(2f);
		Assert.Equal(Constants.PLAYER_TOTAL_HEALTH - 6, health.health);

		// Leaving the area clears the flag, and 4 s pass with no further damage.
		shooter.SendMessage("OnTriggerExit", player.GetComponent<Collider>());
		Assert.False(Variables.isHumanArea);
		EngineHost.Run(4f);
		Assert.Equal(Constants.PLAYER_TOTAL_HEALTH - 6, health.health);

		shooter.SendMessage("OnTriggerEnter", player.GetComponent<Collider>());
		// Being eaten stops the fire even while the player is back inside the area: 2.1 s later
		// the health is unchanged.
		controller.GetEaten(Make("Mouth", player).transform);
		EngineHost.Run(2.1f);
		Assert.Equal(Constants.PLAYER_TOTAL_HEALTH - 6, health.health);
	}

	[Fact]
	public void AnEatenShooterBleedsHangsFromTheMouthIsDestroyedAndDropsItsGun()
	{
		GameObject mouth = Make("Mouth", Player());
		GameObject shooter = Make("Shooter", null, "Enemy");
		shooter.SetActive(false);
		shooter.AddComponent<Animator>();
		var controller = shooter.AddComponent<ShooterController>();
		GameObject gun = Make("Gun", shooter);
		gun.AddComponent<BoxCollider>().enabled = false;
		gun.AddComponent<Rigidbody>().isKinematic = true;
		EngineHost.SetSerializedField(controller, "Gun", gun);
		shooter.SetActive(true);
		EngineHost.Frame();
		int vibrations = Handheld.vibrations;

		// Releasing the gun undoes the test's setup (collider off, parented, kinematic), so the
		// gun falls free.
		controller.ReleaseGun();
		Assert.True(gun.GetComponent<BoxCollider>().enabled);
		Assert.Null(gun.transform.parent);
		Assert.False(gun.GetComponent<Rigidbody>().isKinematic);

		controller.GetEaten(mouth.transform);
		Assert.True(shooter.GetComponent<Animator>().GetBool("Death"));
		Assert.NotNull(GameObject.Find("BloodCloud(Clone)"));
		Assert.Equal(vibrations + 1, Handheld.vibrations);
		Assert.Same(mouth.transform, shooter.transform.parent);
		EngineHost.Run(1.9f);
		// Assert.True on a GameObject uses its bool conversion, which turns false once the object
		// is destroyed. Here that happens between 1.9 and 2.1 s after GetEaten.
		Assert.True(shooter);
		EngineHost.Run(0.2f);
		Assert.False(shooter);
	}

	[Fact]
	public void SavedCreaturesRespawnTenSecondsLaterInSaveOrder()
	{
		var spawn = Make("SpawnManager").AddComponent<SpawnManager>();
		spawn.shark = (GameObject)Resources.Load("Prefabs/Shark");
		spawn.Dolphin = (GameObject)Resources.Load("Prefabs/Dolphin");
		var pose = Quaternion.Euler(0f, 90f, 0f);
		// Each save is respawned 10 s later. The shark saved at 0 s exists at 10.1 s, while the
		// dolphin saved at 1 s only appears between 10.1 and 11.1 s.
		spawn.saveEnemyTransform(new EnemyBO { enemyName = "Shark_2", enemyPosition = new Vector3(1f, 2f, 3f), enemyRotation = pose });
		EngineHost.Run(1f);
		spawn.saveEnemyTransform(new EnemyBO { enemyName = "Dolphin", enemyPosition = Vector3.zero, enemyRotation = pose });

		EngineHost.Run(9.1f);
		GameObject shark = GameObject.Find("Shark(Clone)");
		Assert.Equal(new Vector3(1f, 2f, 3f), shark.transform.position);
		Assert.Equal(90f, shark.transform.eulerAngles.y, 3);
		Assert.Null(GameObject.Find("Dolphin(Clone)"));
		EngineHost.Run(1f);
		Assert.NotNull(GameObject.Find("Dolphin(Clone)"));
	}

	[Fact]
	public void SpawnNamesMatchEveryKeyTheyHoldCaseSensitively()
	{
		var spawn = Make("SpawnManager").AddComponent<SpawnManager>();
		spawn.Female_diver = (GameObject)Resources.Load("Female_diver");
		spawn.Male_diver = (GameObject)Resources.Load("Male_diver");
		spawn.Boss = (GameObject)Resources.Load("Boss");
		// A name spawns every prefab field whose name it contains, case-sensitively. "Whale"
		// spawns nothing, and "Female_diver_1" spawns only Female_diver, since it holds
		// "male_diver" but not "Male_diver". "Boss_Male_diver" spawns both Boss and Male_diver.
		spawn.saveEnemyTransform(new EnemyBO { enemyName = "Whale", enemyRotation = Quaternion.identity });
		spawn.saveEnemyTransform(new EnemyBO { enemyName = "Female_diver_1", enemyRotation = Quaternion.identity });
		EngineHost.Run(1f);
		spawn.saveEnemyTransform(new EnemyBO { enemyName = "Boss_Male_diver", enemyRotation = Quaternion.identity });

		EngineHost.Run(9.1f);
		Assert.NotNull(GameObject.Find("Female_diver(Clone)"));
		Assert.Null(GameObject.Find("Male_diver(Clone)"));
		Assert.Null(GameObject.Find("Boss(Clone)"));
		EngineHost.Run(1f);
		Assert.NotNull(GameObject.Find("Male_diver(Clone)"));
		Assert.NotNull(GameObject.Find("Boss(Clone)"));
	}
}
