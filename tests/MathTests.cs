/*
 * Pins worked results of the angle, scaling, triangle and edge helpers and of the two turning
 * helpers. The first three tests are pure arithmetic. The last advances one frame of 0.25 s and
 * checks how far a transform turns toward a target.
 */
using UnityEngine;
using Xunit;

public class MathTests : SceneTest
{
	[Fact]
	public void HelpersGiveTheResultsTheirCommentsGive()
	{
		// 350 is −10 in [−60, 60]. 10 lifted by 360 is 370 in [300, 420]. Mapping 5 from [0, 10]
		// to [0, 100] gives 50. From 350° to 10° is +20 the short way. 300 falls outside the
		// wrapped range 340..20 and is 40 from 340 but 80 from 20, so it gives 340.
		Assert.Equal(-10f, Functions.ClampAngle(350f, -60f, 60f));
		Assert.Equal(370f, Functions.ClampAngle(10f, 300f, 420f));
		Assert.Equal(50f, UtilityFunctions.scale(0f, 10f, 0f, 100f, 5f));
		Assert.Equal(20f, UtilityFunctions.eulerAnglesBetween(Quaternion.Euler(0f, 350f, 0f), Quaternion.Euler(0f, 10f, 0f)).y, 3);
		Assert.Equal(340f, UtilityFunctions.ClampAngle(300f, 340f, 20f), 3);
		Vector3 a = Vector3.zero, b = Vector3.right, c = Vector3.up, inside = new Vector3(0.2f, 0.2f, 0f);
		Assert.True(Tools.IsPointInsideTriangle(ref inside, ref a, ref b, ref c));
		var p0 = new Point { position = new Vector3(1f, 1f, 0f) };
		var p1 = new Point { position = new Vector3(4f, 5f, 0f) };
		var edge = new Edge(p0, p1);
		p1.position = Vector3.zero;
		// The line is p1 − p0 = (3, 4, 0) taken when the Edge is made; moving p1 afterward leaves
		// it unchanged.
		Assert.Equal(new Vector3(3f, 4f, 0f), edge.line);
	}

	[Fact]
	public void ClampAngleWrapsAcrossTheSeamAndPicksTheNearerBound()
	{
		Assert.Equal(45f, Functions.ClampAngle(45f, -60f, 60f));
		// 200 is −160. That is 100 from −60 and 140 from 60, so −60 is chosen.
		Assert.Equal(-60f, Functions.ClampAngle(200f, -60f, 60f));
		Assert.Equal(20f, Functions.ClampAngle(30f, 10f, 20f));
		Assert.Equal(0f, Functions.ClampAngle(-10f, 0f, 90f));
		Assert.Equal(10f, UtilityFunctions.ClampAngle(10f, 340f, 20f), 3);
		Assert.Equal(20f, UtilityFunctions.ClampAngle(30f, 340f, 20f), 3);
		// Reversing the order flips the sign, so the result is a signed short way.
		Assert.Equal(-20f, UtilityFunctions.eulerAnglesBetween(Quaternion.Euler(0f, 10f, 0f), Quaternion.Euler(0f, 350f, 0f)).y, 3);
	}

	[Fact]
	public void TrianglesCountTheirEdgesAsInsideAndLinesAsEmpty()
	{
		Vector3 a = Vector3.zero, b = Vector3.right, c = Vector3.up, far = new Vector3(2f, 0f, 0f);
		Vector3 outside = new Vector3(1f, 1f, 0f), onEdge = new Vector3(0.5f, 0f, 0f);
		Assert.False(Tools.IsPointInsideTriangle(ref outside, ref a, ref b, ref c));
		Assert.True(Tools.IsPointInsideTriangle(ref onEdge, ref a, ref b, ref c));
		// Points on a triangle's edges count as inside, but a + b + far are collinear and enclose
		// nothing, even at a point on their line.
		Assert.False(Tools.IsPointInsideTriangle(ref onEdge, ref a, ref b, ref far));
	}

	[Fact]
	public void LookHelpersTurnTowardsTheTargetAtTheirSpeed()
	{
		Transform obj = Make("Turret").transform;
		Transform target = At(Make("Target"), 10f, 10f, 0f).transform;
		EngineHost.Frame(0.25f);
		// A step of speed × frame time fits the numbers. 2 × 0.25 = 0.5 of the 90° yaw toward (10,
		// 0) gives 45. 4 × 0.25 = 1 reaches the full look at (10, 10, 0): yaw 90, with the 45°
		// upward pitch read back as 315.
		UtilityFunctions.lookAtTargetHorizontal(obj, target, 2f);
		Assert.Equal(45f, obj.eulerAngles.y, 2);
		UtilityFunctions.lookAtTarget(obj, target, 4f);
		Assert.Equal(new Vector3(315f, 90f, 0f), obj.eulerAngles);
	}
}
