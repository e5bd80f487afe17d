/*
 * Tests whether a point lies inside a 3D triangle, judging a point off the plane by its projection
 * along the normal; the three-argument overload computes that normal and delegates. A triangle
 * with collinear corners gives false.
 */
using UnityEngine;

public static class Tools {
  	public static bool IsPointInsideTriangle(ref Vector3 point, ref Vector3 triangle0, ref Vector3 triangle1, ref Vector3 triangle2)
  	{
  		Vector3 triangleNormal = Vector3.Cross(triangle1 - triangle0, triangle2 - triangle0);

    	return IsPointInsideTriangle(ref point, ref triangle0, ref triangle1, ref triangle2, ref triangleNormal);
  	}

	public static bool IsPointInsideTriangle(ref Vector3 point, ref Vector3 triangle0, ref Vector3 triangle1, ref Vector3 triangle2, ref Vector3 triangleNormal)
  	{
	   	Vector3 line0 = triangle1 - triangle0;
	   	Vector3 line1 = triangle2 - triangle0;
  
	   	Vector3 crossProduct = Vector3.Cross(line0, line1);
  
	   	if(crossProduct == Vector3.zero) // If both lines lie on the same line (so the triangle lies on a line)
	     	return false;
  
	  
	   	Vector3 p0 = triangle0 - point;
	   	Vector3 p1 = triangle1 - point;
	   	Vector3 p2 = triangle2 - point;

	   	// Each product turns negative only when the point is outside that edge; a point exactly on
	   	// an edge gives zero and counts as inside.
	   	if(Vector3.Dot(Vector3.Cross(p0, p1), triangleNormal) < 0 || Vector3.Dot(Vector3.Cross(p1, p2), triangleNormal) < 0 || Vector3.Dot(Vector3.Cross(p2, p0), triangleNormal) < 0)
	     	return false;
      
	   	return true;
	}
}
