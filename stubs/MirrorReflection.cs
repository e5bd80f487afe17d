// Small replacement for the water's mirror-reflection script: when it is enabled it creates the
// reflection texture that reflection cameras render into. No renderer is rebuilt, so nothing is drawn.
using UnityEngine;

public class MirrorReflection : MonoBehaviour
{
	public static RenderTexture m_ReflectionTexture;

	void OnEnable()
	{
		if (!m_ReflectionTexture)
			m_ReflectionTexture = new RenderTexture(256, 256, 16);
	}
}
