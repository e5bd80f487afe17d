// The host's part for the gameplay scene: it lays the scene out in code with the game's own
// components, runs frames, moves each agent where its AI would, and sends the messages that the
// physics engine would send.
using System;
using RAIN.Core;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
	/// <summary>
	/// Creates the object, parents it, then sets its world position; the parent setter keeps world
	/// position, so x and z are world coordinates and y is always 0. For example, the Gun lands at
	/// (15, 0, -14.5) wherever the shooter stands.
	/// </summary>
	static GameObject Make(string name, Transform parent = null, string tag = "Untagged", float x = 0f, float z = 0f)
	{
		var go = new GameObject(name) { tag = tag };
		go.transform.parent = parent;
		go.transform.position = new Vector3(x, 0f, z);
		return go;
	}

	/// <summary>
	/// Takes flat x,z pairs and makes one child per pair under a new root at the origin, named by
	/// pair index. Points("JetSkiPoint", 0, 40, 30, 40) gives JetSkiPoint0 at (0, 0, 40) and
	/// JetSkiPoint1 at (30, 0, 40).
	/// </summary>
	static Transform Points(string name, params float[] xz)
	{
		Transform parent = Make(name).transform;
		for (int i = 0; i < xz.Length; i += 2)
			Make(name + i / 2, parent, "Untagged", xz[i], xz[i + 1]);
		return parent;
	}

	/// <summary>
	/// The rig goes on a new child named AI, not on the agent itself.
	/// </summary>
	static AIRig Rig(GameObject agent)
	{
		return Make("AI", agent.transform).AddComponent<AIRig>();
	}

	/// <summary>
	/// Reads whatever object is stored in the rig's working memory under item and steps straight
	/// toward it at speed units per second; with nothing stored, the agent stays put.
	/// </summary>
	static void Follow(GameObject agent, AIRig rig, string item, float speed)
	{
		GameObject target = rig.AI.WorkingMemory.GetItem<GameObject>(item);
		if (target != null)
			agent.transform.position += (target.transform.position - agent.transform.position).normalized * speed * Time.deltaTime;
	}

	static void Main()
	{
		// Set before any object is built, since adding a component to an active object already
		// runs its Awake and OnEnable.
		Constants.currentLevelType = Constants.LevelType.ANIMAL_KILLING;
		Variables.currentMissionCount = 3;

		GameObject player = Make("Player", null, "Player");
		player.AddComponent<PlayerController>();
		player.AddComponent<Animator>();
		player.AddComponent<BoxCollider>();
		GameObject jaws = Make("Jaws", player.transform);
		jaws.AddComponent<NPCDetector>();

		GameObject level = Make("Level");
		// Kept inactive while Refrences is added and its point parents are assigned, so its Awake
		// and OnEnable run only at SetActive(true), with the fields already filled; the deer, jet
		// ski, sound manager and shooter follow the same pattern.
		level.SetActive(false);
		Refrences refrences = level.AddComponent<Refrences>();
		refrences.RunningPointsParent = Points("RunningPoint", 20f, 0f, 20f, 20f, 0f, 20f);
		refrences.AnimalRunningPointsParent = Points("AnimalPoint", -20f, 0f, -20f, -20f);
		refrences.JetSkiMovePointsParent = Points("JetSkiPoint", 0f, 40f, 30f, 40f);
		level.SetActive(true);

		// Left active, so each component wakes as soon as it is added, the rig before
		// RandomTargetSelection.
		GameObject npc = Make("Npc", null, "Enemy", 10f, 10f);
		AIRig npcRig = Rig(npc);
		npc.AddComponent<RandomTargetSelection>();
		GameObject front = Make("Front", npc.transform);
		front.AddComponent<ChangePathFrontColliderTrigger>();

		GameObject animal = Make("Deer", null, "Animal", -5f, 0f);
		animal.SetActive(false);
		AIRig animalRig = Rig(animal);
		animal.AddComponent<IdleToRunAnimal>();
		animal.AddComponent<BoxCollider>();
		animal.AddComponent<Rigidbody>();
		animal.AddComponent<Animator>();
		animal.SetActive(true);

		GameObject ski = Make("Jet_Ski", null, "Untagged", 0f, 40f);
		ski.SetActive(false);
		AIRig skiRig = Rig(ski);
		Jet_Ski_Move skiMove = ski.AddComponent<Jet_Ski_Move>();
		GameObject rider = Make("Rider", ski.transform, "Enemy", 0f, 40f);
		rider.AddComponent<Rigidbody>().isKinematic = true;
		rider.AddComponent<Animator>();
		// Disabled so that its OnEnable, which sets the Animator's Swim flag, waits until
		// something enables it.
		rider.AddComponent<StartSwimming>().enabled = false;
		GameObject riderAI = Make("RiderAI", rider.transform);
		// Inactive on its own, so its rig stays asleep even after the jet ski is activated.
		riderAI.SetActive(false);
		JetSkyCharacter swimmer = rider.AddComponent<JetSkyCharacter>();
		swimmer.Anim = rider.GetComponent<Animator>();
		swimmer.Rig = riderAI.AddComponent<AIRig>();
		skiMove.CharacterChild = rider;
		skiMove.CharacterAI = riderAI;
		ski.SetActive(true);

		GameObject sound = Make("SoundManager");
		sound.SetActive(false);
		sound.AddComponent<AudioSource>();
		SoundManager soundManager = sound.AddComponent<SoundManager>();
		soundManager.BackgroundSoundSource = Make("Background", sound.transform).AddComponent<AudioSource>();
		soundManager.gamePlayEffectsSource = Make("Effects", sound.transform).AddComponent<AudioSource>();
		soundManager.runSoundSource = Make("Run", sound.transform).AddComponent<AudioSource>();
		soundManager.gamePlayBGSound = new AudioClip { name = "gamePlayBG" };
		soundManager.shooterSound = new AudioClip { name = "shot" };
		sound.SetActive(true);

		GameObject shooter = Make("Shooter", null, "Enemy", 15f, -15f);
		shooter.SetActive(false);
		shooter.AddComponent<Animator>();
		ShooterController shooterController = shooter.AddComponent<ShooterController>();
		// Both are private serialized fields, filled by reflection before the shooter wakes.
		EngineHost.SetSerializedField(shooterController, "gunShotEffect", shooter.AddComponent<ParticleSystem>());
		EngineHost.SetSerializedField(shooterController, "Gun", Make("Gun", shooter.transform, "Untagged", 15f, -14.5f));
		shooter.SetActive(true);

		GameObject hud = Make("Hud", null, "Hud");
		GameObject topCenter = Make("TopCenter", hud.transform);
		Make("bg_Event", topCenter.transform, "bg_Event").AddComponent<CanvasGroup>();
		Make("lbl_EventDescription", topCenter.transform, "lbl_EventDescription").AddComponent<Text>();
		Make("lbl_PointsHUD", hud.transform, "lbl_PointsHUD").AddComponent<Text>();
		// The HUD pieces, tagged by their names, exist before the ScoreEventManager is added and
		// wakes.
		Make("ScoreManager", null, "Manager").AddComponent<ScoreEventManager>();

		SpawnManager spawnManager = Make("SpawnManager").AddComponent<SpawnManager>();
		// Resources.Load gives a detached object named after the path's last part, Dolphin, so its
		// instantiated copies are named Dolphin(Clone), as checked at the end.
		spawnManager.Dolphin = (GameObject)Resources.Load("Prefabs/Dolphin");

		// The first frame runs each active script's Start; the printout needs all three targets
		// set, as reading .name of a missing one throws.
		EngineHost.Frame();
		Console.WriteLine("The NPC runs to " + npcRig.AI.WorkingMemory.GetItem<GameObject>("TargetRun").name
			+ ", the deer flees to " + animalRig.AI.WorkingMemory.GetItem<GameObject>("Target").name
			+ ", the jet ski heads for " + skiRig.AI.WorkingMemory.GetItem<GameObject>("Target").name);

		// Three seconds of game time at the default 1/60 s step, about 180 frames; each move uses
		// the previous frame's deltaTime, so the ski at speed 8 covers at most 24 units.
		for (float end = Time.time + 3f; Time.time < end;)
		{
			Follow(npc, npcRig, "TargetRun", 6f);
			Follow(animal, animalRig, "Target", 4f);
			Follow(ski, skiRig, "Target", 8f);
			EngineHost.Frame();
		}

		Console.WriteLine("The player runs into the NPC's front trigger and catches the deer.");
		// SendMessage calls the handler on every script of the object and rethrows what it throws,
		// so a failing handler stops the run here.
		front.SendMessage("OnTriggerEnter", player.GetComponent<Collider>());
		jaws.SendMessage("OnTriggerStay", animal.GetComponent<Collider>());
		var eaten = new EnemyBO { enemyName = "Dolphin_1", enemyPosition = animal.transform.position, enemyRotation = animal.transform.rotation };
		spawnManager.saveEnemyTransform(eaten);
		// One second, 60 frames, so any pending Invoke, coroutine step or Destroy can fall due.
		EngineHost.Run(1f);
		Console.WriteLine("The deer is in the " + animal.transform.parent.name + "; mission count " + Variables.currentMissionCount);

		Console.WriteLine("The player breaks a vase.");
		ScoreManager.AddScore(new GameObject("Vase"));

		Console.WriteLine("The player enters the shooter's area.");
		shooter.SendMessage("OnTriggerEnter", player.GetComponent<Collider>());
		// Keeps the player in range for 6.5 seconds, 390 frames, before the exit message.
		EngineHost.Run(6.5f);
		shooter.SendMessage("OnTriggerExit", player.GetComponent<Collider>());

		Console.WriteLine("The player hits the jet ski.");
		ski.SendMessage("OnCollisionEnter", new Collision(player));
		rider.SendMessage("OnCollisionEnter", new Collision(Make("Sea", null, "Water")));
		EngineHost.Run(3f);

		Console.WriteLine("The rider swims: " + rider.GetComponent<Animator>().GetBool("Swim")
			+ ", heading for " + swimmer.Rig.AI.WorkingMemory.GetItem<GameObject>("Target").name
			+ "; the jet ski's rig is " + (skiRig.enabled ? "on" : "off"));
		Console.WriteLine("A dolphin respawned: " + (GameObject.Find("Dolphin(Clone)") != null));
		Console.WriteLine("Player health " + player.GetComponent<PlayerController>().health
			+ ", mission count " + Variables.currentMissionCount + ", score " + UserPrefs.totalScore);
	}
}
