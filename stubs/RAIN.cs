// Small replacement for the AIRig of the RAIN AI package (RAIN.Core): its working memory keeps the
// items that the game's scripts set, by name. The AI engine is not rebuilt, so the rig moves nothing;
// the example and the tests move an agent where its AI would.
using System.Collections.Generic;
using UnityEngine;

namespace RAIN.Core
{
	public class AIRig : MonoBehaviour
	{
		public AI AI = new AI();
	}

	public class AI
	{
		public WorkingMemory WorkingMemory = new WorkingMemory();
	}

	public class WorkingMemory
	{
		readonly Dictionary<string, object> items = new Dictionary<string, object>();

		public void SetItem<T>(string itemName, T value) { items[itemName] = value; }

		public T GetItem<T>(string itemName)
		{
			return items.TryGetValue(itemName, out object value) ? (T)value : default(T);
		}
	}
}
