/*
 * Drives the waypoint and AI movement scripts through scripted frames. Each test builds a level
 * with three waypoint groups and attaches agents that carry an AIRig. It then reads or clears
 * items in the rig's working memory and steps EngineHost to see which targets get chosen again.
 * Triggers and collisions are delivered with SendMessage, so no physics runs and the order of
 * enter and exit messages is what the assertions rely on.
 */
using RAIN.Core;
using UnityEngine;
using Xunit;

public class MoverTests : SceneTest
{
	[Fact]
	public void ReferencesCollectTheWaypointsInOrderAndDetachThem()
	{
		GameObject player = Player();
		// The player exists before the level is activated, and the last assertion expects
		// Refrences to hold that same object.
		Refrences refrences = Level();

		// Waypoints come back in child order, Run0 to Run2.
		Assert.Equal(new[] { "Run0", "Run1", "Run2" }, System.Array.ConvertAll(refrences.RunningPoints, p => p.name));
		Assert.Equal("AnimalPoint2", refrences.AnimalRunningPoints[2].name);
		Assert.Equal("SkiPoint1", refrences.JetSkiMovePoints[1].name);
		// After activation the waypoints are detached from their parents: the running parent has
		// no children left and the ski points have no parent. They keep their laid-out positions;
		// for example, ski point 1 sits at x = 1 * 20 = 20, z = 200.
		Assert.Equal(0, refrences.RunningPointsParent.childCount);
		Assert.Null(refrences.JetSkiMovePoints[0].transform.parent);
		Assert.Equal(new Vector3(20f, 0f, 200f), refrences.JetSkiMovePoints[1].transform.position);
		Assert.Same(player, refrences.Player);
	}

	/// <summary>
	/// Puts the NPC's AIRig on an "AI" child and the front trigger on a "Front" child, and returns
	/// both for memory reads and trigger messages.
	/// </summary>
	GameObject Npc(out AIRig rig, out GameObject front)
	{
		GameObject npc = Make("Npc");
		rig = Rig(npc);
		npc.AddComponent<RandomTargetSelection>();
		front = Make("Front", npc);
		front.AddComponent<ChangePathFrontColliderTrigger>();
		return npc;
	}

	/// <summary>
	/// Same layout as the NPC, with the animal's idle-to-run scripts.
	/// </summary>
	GameObject Animal(out AIRig rig, out GameObject front)
	{
		GameObject animal = Make("Deer");
		rig = Rig(animal);
		animal.AddComponent<IdleToRunAnimal>();
		front = Make("Front", animal);
		front.AddComponent<IdleToRunAnimalFrontCollider>();
		return animal;
	}

	[Fact]
	public void NpcRunsToARandomPointAndPicksAnotherWithinFiveUnits()
	{
		Refrences refrences = Level();
		GameObject npc = Npc(out AIRig rig, out GameObject front);
		// The first frame lets the NPC pick its initial TargetRun.
		EngineHost.Frame();
		var target = Memory<GameObject>(rig, "TargetRun");
		Assert.Contains(target, refrences.RunningPoints);

		// Standing 4 units from its target along x, the NPC still receives a running point on the
		// next frame.
		At(npc, target.transform.position.x + 4f, 0f, 0f);
		Forget(rig, "TargetRun");
		EngineHost.Frame();
		Assert.Contains(Memory<GameObject>(rig, "TargetRun"), refrences.RunningPoints);
	}

	[Fact]
	public void AnimalFleesFromThePlayerToAnotherPointWithinTwoUnits()
	{
		GameObject player = Player();
		Refrences refrences = Level();
		GameObject animal = Animal(out AIRig rig, out GameObject front);
		EngineHost.Frame();
		// The animal stores the player object under "Player" and a target among the animal points.
		Assert.Same(player, Memory<GameObject>(rig, "Player"));
		var target = Memory<GameObject>(rig, "Target");
		Assert.Contains(target, refrences.AnimalRunningPoints);

		// This puts the animal 1.5 units off the target along x, at the animal points' z of 100.
		At(animal, target.transform.position.x + 1.5f, 0f, 100f);
		Forget(rig, "Target");
		EngineHost.Frame();
		Assert.Contains(Memory<GameObject>(rig, "Target"), refrences.AnimalRunningPoints);
	}

	[Fact]
	public void FrontTriggersRerollForThePlayerOnlyWhileThePlayerIsOutsideTheParentTrigger()
	{
		Collider player = Player().GetComponent<Collider>();
		Collider other = Make("Rock").AddComponent<BoxCollider>();
		Level();
		GameObject npc = Npc(out AIRig npcRig, out GameObject npcFront);
		GameObject animal = Animal(out AIRig animalRig, out GameObject animalFront);
		EngineHost.Frame();
		// For each agent, a non-player collider at the front leaves the item empty. With the
		// player inside the parent's trigger the front does nothing either. Only after the parent
		// sees the player exit does the front fill the item again.
		foreach (var (parent, front, rig, item) in new[] { (npc, npcFront, npcRig, "TargetRun"), (animal, animalFront, animalRig, "Target") })
		{
			Forget(rig, item);
			front.SendMessage("OnTriggerEnter", other);
			Assert.Null(Memory<GameObject>(rig, item));
			parent.SendMessage("OnTriggerEnter", player);
			front.SendMessage("OnTriggerEnter", player);
			Assert.Null(Memory<GameObject>(rig, item));
			parent.SendMessage("OnTriggerExit", player);
			front.SendMessage("OnTriggerEnter", player);
			Assert.NotNull(Memory<GameObject>(rig, item));
		}
	}

	/// <summary>
	/// Builds a ski with a kinematic rider whose swimming script is disabled and whose RiderAI
	/// child starts inactive; JetSkyCharacter gets the rider's Animator and the RiderAI rig.
	/// </summary>
	GameObject JetSki(out AIRig rig, out GameObject rider, out GameObject riderAI)
	{
		GameObject ski = At(Make("Jet_Ski"), 0f, 0f, -50f);
		ski.SetActive(false);
		rig = Rig(ski);
		var move = ski.AddComponent<Jet_Ski_Move>();
		rider = Make("Rider", ski);
		rider.AddComponent<Rigidbody>().isKinematic = true;
		rider.AddComponent<Animator>();
		rider.AddComponent<StartSwimming>().enabled = false;
		riderAI = Make("RiderAI", rider);
		riderAI.SetActive(false);
		var character = rider.AddComponent<JetSkyCharacter>();
		character.Anim = rider.GetComponent<Animator>();
		character.Rig = riderAI.AddComponent<AIRig>();
		move.CharacterChild = rider;
		move.CharacterAI = riderAI;
		// The ski is activated only after CharacterChild and CharacterAI are assigned, so its
		// scripts start with them set.
		ski.SetActive(true);
		return ski;
	}

	[Fact]
	public void JetSkiPatrolsAndThrowsItsRiderWhenThePlayerHitsIt()
	{
		GameObject player = Player();
		Refrences refrences = Level();
		GameObject ski = JetSki(out AIRig rig, out GameObject rider, out GameObject riderAI);
		EngineHost.Frame();
		Assert.Contains(Memory<GameObject>(rig, "Target"), refrences.JetSkiMovePoints);
		Assert.False(rider.GetComponent<Animator>().GetBool("Swim"));

		// A collision with anything but the player leaves the rider parented to the ski.
		ski.SendMessage("OnCollisionEnter", new Collision(Make("Buoy")));
		Assert.Same(ski.transform, rider.transform.parent);
		// The player's hit unparents the rider, wakes RiderAI, enables swimming, sets Swim and
		// hands the rider to physics.
		ski.SendMessage("OnCollisionEnter", new Collision(player));
		Assert.Null(rider.transform.parent);
		Assert.True(riderAI.activeSelf);
		Assert.True(rider.GetComponent<StartSwimming>().enabled);
		Assert.True(rider.GetComponent<Animator>().GetBool("Swim"));
		Assert.False(rider.GetComponent<Rigidbody>().isKinematic);
		// The ski's rig is still enabled 0.9 s after the hit and disabled by 1.1 s.
		EngineHost.Run(0.9f);
		Assert.True(rig.enabled);
		EngineHost.Run(0.2f);
		Assert.False(rig.enabled);
	}

	[Fact]
	public void RiderSwimsInWaterThenSwitchesWaypointsOnlyOnceAshore()
	{
		Refrences refrences = Level();
		JetSki(out AIRig _, out GameObject rider, out GameObject riderAI);
		// The rider's own rig on RiderAI is the one under test; the ski's rig is discarded.
		AIRig rig = riderAI.GetComponent<AIRig>();
		EngineHost.Frame();

		Forget(rig, "Target");
		// Touching a Water-tagged object sets Swim, picks a running point and sets UnderAttack.
		rider.SendMessage("OnCollisionEnter", new Collision(Make("Sea", null, "Water")));
		Assert.True(rider.GetComponent<Animator>().GetBool("Swim"));
		var target = Memory<GameObject>(rig, "Target");
		Assert.Contains(target, refrences.RunningPoints);
		Assert.True(Memory<bool>(rig, "UnderAttack"));

		// While the rider has not touched land, reaching the target and clearing it leaves no new
		// target.
		rider.transform.position = target.transform.position;
		Forget(rig, "Target");
		EngineHost.Frame();
		Assert.Null(Memory<GameObject>(rig, "Target"));
		// A Land-tagged collision sets OnLand, after which the next frame picks a running point
		// again.
		rider.SendMessage("OnCollisionEnter", new Collision(Make("Beach", null, "Land")));
		Assert.True(Memory<bool>(rig, "OnLand"));
		EngineHost.Frame();
		Assert.Contains(Memory<GameObject>(rig, "Target"), refrences.RunningPoints);
	}

	[Fact]
	public void OnlyTheNpcPicksANewPointFourUnitsAwayFromItsTarget()
	{
		Level();
		GameObject npc = Npc(out AIRig npcRig, out GameObject _);
		GameObject animal = Animal(out AIRig animalRig, out GameObject _);
		GameObject ski = JetSki(out AIRig skiRig, out GameObject _, out GameObject _);
		EngineHost.Frame();
		// Each agent is moved 4 units along x from its target, at the target's z, and its target
		// is cleared.
		foreach (var (agent, rig, item) in new[] { (npc, npcRig, "TargetRun"), (animal, animalRig, "Target"), (ski, skiRig, "Target") })
		{
			At(agent, Memory<GameObject>(rig, item).transform.position.x + 4f, 0f, Memory<GameObject>(rig, item).transform.position.z);
			Forget(rig, item);
		}
		EngineHost.Frame();
		// At that distance only the NPC picks again; the animal and the ski leave the item empty.
		Assert.NotNull(Memory<GameObject>(npcRig, "TargetRun"));
		Assert.Null(Memory<GameObject>(animalRig, "Target"));
		Assert.Null(Memory<GameObject>(skiRig, "Target"));
	}
}
