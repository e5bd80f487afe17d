/*
 * Flips backface culling for this reflection camera's render, restoring it after rendering and on
 * destroy, and targets MirrorReflection's texture.
 */
using UnityEngine;

public class ReflectionCameraControl : MonoBehaviour
{
	void OnPreRender()
	{
		GL.SetRevertBackfacing(true);
	}
	
	void OnPostRender()
	{
		GetComponent<Camera>().targetTexture = MirrorReflection.m_ReflectionTexture;
		GL.SetRevertBackfacing(false);
		
	}
	
	void OnDestroy()
		
	{
			GL.SetRevertBackfacing(false);
	}
}
