/*
 * Animates the mesh as a wave: vertex positions from the first frame are kept as a base, and each
 * frame offsets their height by a sine of time plus their coordinates.
 */
using UnityEngine;

public class WavesGenerator : MonoBehaviour
{
	
	Vector3[] baseHeight;
	float scale = 10.0f;
	float speed = 1.0f;

	private void Update()
	{
		Mesh mesh = GetComponent <MeshFilter> ().mesh;
		
		if (baseHeight == null)
			baseHeight = mesh.vertices;
		
		Vector3[] vertices = new Vector3[baseHeight.Length];
		
		for (int i = 0; i < vertices.Length; i++) {
			Vector3 vertex = baseHeight [i];
			vertex.y += Mathf.Sin (Time.time * speed + baseHeight [i].x + baseHeight [i].y + baseHeight [i].z) * scale;
			vertices [i] = vertex;
		}
		
		mesh.vertices = vertices;

		mesh.RecalculateNormals ();
	}

}
