using UnityEngine;

public class tempScript : MonoBehaviour {


	public Texture2D img1;
	public Texture2D img2;
	public Texture2D img3;
	public Texture2D img4;


	// Use this for initialization
	void Start () {
	
		// Behaviour depends on the GameObject's name; any name other than these four changes
		// nothing.
		if(gameObject.name.Equals("img1")){
			UnityEngine.UI.Image image = gameObject.GetComponent<UnityEngine.UI.Image> ();
			// The fixed 250x200 rect needs img1 to be at least that large.
			Sprite sprite = Sprite.Create(img1,new Rect (0, 0, 250, 200), new Vector2 (0.5f, 0.5f));
			image.sprite = sprite;
		}else if(gameObject.name.Equals("img4")){
			UnityEngine.UI.Image image = gameObject.GetComponent<UnityEngine.UI.Image> ();
			Sprite sprite = Sprite.Create(img4,new Rect (0, 0, img4.width, img4.height), new Vector2 (0.5f, 0.5f));
			image.sprite = sprite;
		}else if(gameObject.name.Equals("img2")){
			UnityEngine.UI.Image image = gameObject.GetComponent<UnityEngine.UI.Image> ();
			
			// Needs the Image to already have a sprite. The pixels are scaled before Resize, which
			// keeps none of them, and Apply uploads the change.
			Color[] pixels = ScaledPixels(img2, image.sprite.texture.width, image.sprite.texture.height);
			img2.Resize(image.sprite.texture.width, image.sprite.texture.height);
			img2.SetPixels(pixels);
			img2.Apply ();
			Sprite sprite = Sprite.Create(img2, new Rect (0, 0, img2.width, img2.height), new Vector2 (0.5f, 0.5f));
			image.sprite = sprite;
		}else if(gameObject.name.Equals("img3")){
			UnityEngine.UI.Image image = gameObject.GetComponent<UnityEngine.UI.Image> ();
			Color[] pixels = ScaledPixels(img3, 250, 200);
			img3.Resize (250, 200);
			img3.SetPixels(pixels);
			img3.Apply ();
			Sprite sprite = Sprite.Create(img3,new Rect (0, 0, img3.width, img3.height), new Vector2 (0.5f, 0.5f));
			image.sprite = sprite;
		}
	}

	// Nearest samples of the texture at the new size, row by row from the bottom as SetPixels takes them.
	Color[] ScaledPixels(Texture2D texture, int width, int height){
		Color[] pixels = new Color[width * height];
		for(int i = 0; i < pixels.Length; i++){
			pixels[i] = texture.GetPixel(i % width * texture.width / width, i / width * texture.height / height);
		}
		return pixels;
	}
}
