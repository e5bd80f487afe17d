/*
 * Gives each component type T one shared instance that survives scene loads, and creates a hidden
 * GameObject for it on first access when the scene has none.
 */
using UnityEngine;

public class SingeltonBase<T> : MonoBehaviour where T : Component{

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

	public virtual void Awake(){
		//Make sure that object is not getting destroyed when scene is loaded
		DontDestroyOnLoad(gameObject);
		
		if(_instance == null)
			_instance = this as T;
		else if(_instance != this)
			Destroy(gameObject);
	}
}
