using UnityEngine;

public class UtilityFunctions : MonoBehaviour {


	/// <summary>
	/// Find the rotation that transforms <paramref name="from"/> to <paramref name="to"/>.
	/// </summary>
	public static Vector3 eulerAnglesBetween (Quaternion from, Quaternion to)
	{
		// Euler components are each in [0, 360), so the raw difference lies in (-360, 360) and
		// needs at most one 360 correction per axis.
		Vector3 angles = to.eulerAngles - from.eulerAngles; //take the pure subtraction of the angles
		//Each of the following if statements determine if the angle is pointing in the wrong direction because it passes the 180deg mark (where angle wraps around)
		//and corrects the angles
		if (angles.x > 180) {
			angles.x -= 360;
		} else if (angles.x < -180) {
			angles.x += 360;
		}
		
		// Example: from y = 350, to y = 10 gives -340, which wraps to +20, the short way round.
		if (angles.y > 180) {
			angles.y -= 360;
		} else if (angles.y < -180) {
			angles.y += 360;
		}

		if (angles.z > 180) {
			angles.z -= 360;
		} else if (angles.z < -180) {
			angles.z += 360;
		}

		return angles;
	}

	/// <summary>
	/// Scale a value from [<paramref name="OldMin"/>, <paramref name="OldMax"/>] to [<paramref name="NewMin"/>, <paramref name="NewMax"/>] - a way of transform a value list ranging from OldMin to OldMax to a value list ranging from NewMin to NewMax
	/// </summary>
	public static float scale (float OldMin, float OldMax, float NewMin, float NewMax, float OldValue)
	{
		float OldRange = (OldMax - OldMin);
		float NewRange = (NewMax - NewMin);
		// Example: scale(0, 10, 0, 100, 5) = 50. Values outside the old range are extrapolated,
		// not clamped, and OldMin == OldMax divides by zero.
		float NewValue = (((OldValue - OldMin) * NewRange) / OldRange) + NewMin;

		return (NewValue);
	}

	/// <summary>
	/// Smoothly rotates an object to look at target. NOTE: Vertical (x) rotation is maintained at current euler angle
	/// </summary>
	public static void lookAtTarget (Transform obj, Transform target, float rotateSpeed)
	{
		Quaternion rotateTo = Quaternion.LookRotation(target.position - obj.position); //find the quaternion to rotate to
		
		rotateTo = Quaternion.Euler(rotateTo.eulerAngles.x, rotateTo.eulerAngles.y, 0); //set the Z euler to 0 to stop negative rotation

		// Each frame covers a fraction of the remaining gap, so the rotation eases in and
		// approaches the target rather than arriving in fixed time.
		obj.rotation = Quaternion.Slerp(obj.rotation, rotateTo, Time.deltaTime * rotateSpeed);
	}

	/// <summary>
	/// Smoothly rotates an object to look horizontally at target. NOTE: Vertical (x) rotation is set to 0.
	/// </summary>
	public static void lookAtTargetHorizontal (Transform obj, Transform target, float rotateSpeed)
	{
		Quaternion rotateTo = Quaternion.LookRotation(target.position - obj.position); //find the quaternion to rotate to
		
		rotateTo = Quaternion.Euler(0, rotateTo.eulerAngles.y, 0); //set the Z euler to 0 to stop negative rotation

		obj.rotation = Quaternion.Slerp(obj.rotation, rotateTo, Time.deltaTime * rotateSpeed);
	}


	public static float ClampAngle (float angle, float min, float max)
	{
		//a clamp function for angles
		angle = Mathf.Repeat(angle, 360);
		min = Mathf.Repeat(min, 360);
		max = Mathf.Repeat(max, 360);
		bool inverse = false;
		float tmin = min;
		float tangle = angle;
		// Each test folds values above 180 down by 180 and flips the comparison when exactly one
		// side was folded, so the limits work across the 0/360 seam.
		if (min > 180) {
			inverse = !inverse; tmin -= 180;
		}
		if (angle > 180) {
			inverse = !inverse; tangle -= 180;
		}
		bool result = !inverse ? tangle > tmin : tangle < tmin;
		if (!result)
			angle = min;

		inverse = false;
		tangle = angle;
		float tmax = max;
		if (angle > 180) {
			inverse = !inverse; tangle -= 180;
		}
		if (max > 180) {
			inverse = !inverse; tmax -= 180;
		}
		
		result = !inverse ? tangle < tmax : tangle > tmax;
		if (!result)
			angle = max;
		return angle;
	}
}
