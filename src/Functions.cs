/*
 * Clamps an angle in degrees to [min, max], first trying a 360-degree shift and, if still outside,
 * snapping to the nearer bound.
 */
using UnityEngine;

public class Functions {

	public static float ClampAngle( float angle, float min, float max)
	{
		if (min < 0 && max > 0 && (angle > max || angle < min))
		{
			// Example: 350 with range -10..10 becomes -10 and is returned.
			angle -= 360;
			if (angle > max || angle < min){
				if (Mathf.Abs(Mathf.DeltaAngle(angle, min)) < Mathf.Abs(Mathf.DeltaAngle(angle, max))) return min;
				else return max;
			}
		}
		if (min > 0 && (angle > max || angle < min))
		{
			angle += 360;
			if (angle > max || angle < min){
				if (Mathf.Abs(Mathf.DeltaAngle(angle, min)) < Mathf.Abs(Mathf.DeltaAngle(angle, max))) return min;
				else return max;
			}
		}
		
		if (angle < min) return min;
		if (angle > max) return max;
		else return angle;
	}
}
