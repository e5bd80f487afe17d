// Stand-in for Unity's UI package (UnityEngine.UI): a Text keeps its text and an Image its sprite;
// nothing is drawn.
namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = "";
	}

	public class Image : Component
	{
		public Sprite sprite;
	}
}
