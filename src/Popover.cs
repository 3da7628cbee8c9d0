/*
 * Shows a speech bubble made of a TextMesh and an oval sprite, both placed relative to the camera.
 * The constructor word-wraps the text into targetText and leaves the mesh empty. Continue then
 * types the text out one character every second call. Dismiss first completes the text, and on a
 * later call destroys both objects and returns true.
 */
using UnityEngine;
using System;

namespace Assets
{
	public class Popover 
	{
		private GameObject new_sprite;
		public Texture2D myTexture;
		private GameObject new_text;
		public string currentText = String.Empty;
		public string targetText = String.Empty;
		public bool drawNext;

		public Popover (string text)
		{
			GameObject maincam = GameObject.Find ("Main Camera");
			
			new_text = new GameObject();
			TextMesh mesh = new_text.AddComponent<TextMesh>();
			mesh.font = Resources.Load<Font>("PressStart2P");
			MeshRenderer renderer = new_text.GetComponent<MeshRenderer>();
			renderer.material = Resources.Load<Material>("PressStart2P");
			mesh.fontSize = 30;
			mesh.characterSize = .1f;

			SetText(mesh, renderer, text);
			
			Debug.Log ("Font size: " + mesh.fontSize + " And Character size: "  + mesh.characterSize);
			
			renderer.sortingLayerName = "Poptext";
			
			// Subtracting the camera's own z puts the text at z 0, below and to the left of the
			// camera's centre.
			new_text.transform.position = maincam.transform.position - new Vector3(2.5f, 2.5f, maincam.transform.position.z);


			myTexture = Resources.Load<Texture2D>("Images/oval");
			// 384 by 192 pixels at 64 per unit make a 6 by 3 unit bubble, anchored at its
			// lower-left corner.
			Sprite ovalSprite = Sprite.Create(myTexture, new Rect(0,0, 384, 192), new Vector2(), 64f);
			new_sprite = new GameObject();
			new_sprite.AddComponent<SpriteRenderer>();
			SpriteRenderer otherRender = new_sprite.GetComponent<SpriteRenderer>();
			otherRender.sprite = ovalSprite;
			otherRender.sortingLayerName = "Popover";
			
			new_sprite.transform.position = maincam.transform.position - new Vector3(3f, 5f, maincam.transform.position.z);
		}

		private void SetText(TextMesh mesh, MeshRenderer renderer, string text)
		{
			string work = String.Empty;
			// Compared against bounds extents, which are half the rendered width, so a line can
			// grow to about 5.6 units.
			float maxwidth = 2.8f;
			string[] words = text.Split(' ');
			for(int i = 0; i < words.Length; i ++)
			{
				Debug.Log (words[i]);
				// Only the line being filled is measured. A single word wider than the limit still
				// goes on its own line without being split, and a line's first word never wraps.
				string line = work.Substring(work.LastIndexOf('\n') + 1);
				// The mesh is used here only to measure the candidate line; it is emptied after
				// the loop.
				mesh.text = line + words[i] + " ";
				if(renderer.bounds.extents.x > maxwidth && line != String.Empty)
				{
					work = work.TrimEnd() + Environment.NewLine;

				}
				work += words[i] + " ";
			
			}
			mesh.text = String.Empty;
			currentText = String.Empty;
			targetText = work;
		}



		public bool Dismiss()
		{
			if(currentText == targetText)
			{
				UnityEngine.Object.Destroy(new_sprite);
				UnityEngine.Object.Destroy(new_text);
				// Both objects are destroyed after this, so the instance must not be used again.
				return true;
			}

			currentText = targetText;
			TextMesh mesh = new_text.GetComponent<TextMesh>();
			mesh.text = currentText;
			return false;
		}

		public void Continue()
		{
			drawNext = !drawNext;
			if(drawNext)
			{
				if(currentText != targetText)
				{
					// currentText is always a prefix of targetText, so taking one more character
					// extends it; the enclosing check keeps the length within targetText.
					currentText = targetText.Substring(0, currentText.Length+1);
					TextMesh mesh = new_text.GetComponent<TextMesh>();
					mesh.text = currentText;
				}
			}
		}
	}
}
