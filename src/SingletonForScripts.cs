using UnityEngine;

/// <summary>
/// Per-scene singleton: duplicates are kept, and Instance returns whichever one registered or was
/// found first.
/// </summary>
public class SingletonForScripts<T> : MonoBehaviour where T : Component{

	private static T _instance;

	public static T Instance{
		get{
			if(_instance==null)
			{
				_instance = FindObjectOfType(typeof(T)) as T;

				if(_instance==null)
				{
					var obj = new GameObject();
					obj.hideFlags = HideFlags.HideAndDontSave;
					_instance = obj.AddComponent(typeof(T)) as T;
				}
			}
			return _instance;
		}
	}

	public virtual void Awake()
	{
		// The static reference is never cleared, so after its scene unloads it reads as null
		// through Unity's overloaded equality and the getter searches again.
		if(_instance == null)
			_instance = this as T;
		else
			{
				//No need to destroy any instance; This singleton is not a global one.
			}
	}
}
