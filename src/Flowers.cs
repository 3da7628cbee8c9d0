using UnityEngine;

namespace Assets
{
    /// <summary>
    /// The flower border overlay. Its look comes from a decay state, and it is placed relative to
    /// the main camera rather than a grid cell.
    /// </summary>
    public class Flowers
    {
        public GameObject new_sprite;
        public Texture2D myTexture;

        /// <summary>
        /// state selects the Flowerdecay_ texture, so it must match an existing image index under
        /// Resources.
        /// </summary>
        public Flowers(int state)
        {           
            myTexture = Resources.Load<Texture2D>("Images/Flowersborder/Flowerdecay_" + state);
            // Create sprite here using the texture above
            // http://docs.unity3d.com/Documentation/ScriptReference/Sprite.Create.html
            Sprite tempSprite = Sprite.Create(myTexture, new Rect(0, 0, 64, 64), new Vector2(), 64);
            // Create a gameobject
            // http://docs.unity3d.com/Documentation/ScriptReference/GameObject.html
            new_sprite = new GameObject();
            // Attach a sprite rendeder component
            // http://docs.unity3d.com/Documentation/ScriptReference/SpriteRenderer.html
            new_sprite.AddComponent<SpriteRenderer>();
            // Get a reference of the sprite renderer 
            // http://docs.unity3d.com/Documentation/ScriptReference/GameObject.GetComponent.html
            SpriteRenderer spriteRenderer = new_sprite.GetComponent<SpriteRenderer>();
            // A separate Flowers layer lets the border sort apart from the Background tiles.
            spriteRenderer.sortingLayerName="Flowers";

            // Assign the sprite above to the sprite rendeder
            // http://docs.unity3d.com/Documentation/ScriptReference/SpriteRenderer-sprite.html
            spriteRenderer.sprite = tempSprite;
            // GameObject.Find returns null if no object is named exactly "Main Camera", and the
            // next line would then throw.
            GameObject maincam = GameObject.Find("Main Camera");
            // Subtracting the camera's own z sets z to 0. The x and y put the bottom-left corner 5
            // units left and 4.5 units below the camera, e.g. a camera at (5, 4.5, -10) gives (0,
            // 0, 0).
            new_sprite.transform.position = maincam.transform.position - new Vector3(5, 4.5f, maincam.transform.position.z);
        }

        /// <summary>
        /// Replaces the border sprite with the one for a new decay state.
        /// </summary>
        public void UpdateState(int state)
        {
            // Without this destroy, each update would leave the old border object in the scene.
            // Unity removes it at the end of the frame, so both exist briefly.
            GameObject.Destroy(new_sprite);
            
            myTexture = Resources.Load<Texture2D>("Images/Flowersborder/Flowerdecay_" + state);
            // Create sprite here using the texture above
            // http://docs.unity3d.com/Documentation/ScriptReference/Sprite.Create.html
            Sprite tempSprite = Sprite.Create(myTexture, new Rect(0, 0, 64, 64), new Vector2(), 64);
            // Create a gameobject
            // http://docs.unity3d.com/Documentation/ScriptReference/GameObject.html
            new_sprite = new GameObject();
            // Attach a sprite rendeder component
            // http://docs.unity3d.com/Documentation/ScriptReference/SpriteRenderer.html
            new_sprite.AddComponent<SpriteRenderer>();
            // Get a reference of the sprite renderer 
            // http://docs.unity3d.com/Documentation/ScriptReference/GameObject.GetComponent.html
            SpriteRenderer spriteRenderer = new_sprite.GetComponent<SpriteRenderer>();
            spriteRenderer.sortingLayerName = "Flowers";

            // Assign the sprite above to the sprite rendeder
            // http://docs.unity3d.com/Documentation/ScriptReference/SpriteRenderer-sprite.html
            spriteRenderer.sprite = tempSprite;
            GameObject maincam = GameObject.Find("Main Camera");
            // Re-reads the camera position so the new sprite follows a camera that has moved since
            // construction.
            new_sprite.transform.position = maincam.transform.position - new Vector3(5, 4.5f, maincam.transform.position.z);
        }
    }
}
