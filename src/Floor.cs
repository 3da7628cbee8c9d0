using UnityEngine;
using System;

namespace Assets
{
    /// <summary>
    /// A grass floor tile with one of four random grass looks, drawn on the Background sorting
    /// layer.
    /// </summary>
    public class Floor:Tile
    {
        private GameObject new_sprite;
        public Texture2D myTexture;

        public Floor(int x,int y):base(x,y)
        {
            // Float Random.Range includes its max, so 3.999 keeps the floored index in 0..3 and
            // never reaches 4.
            int index = (Int32)Math.Floor(UnityEngine.Random.Range(0, 3.999f));

            myTexture = Resources.Load<Texture2D>("Images/Grass/Grasstiles_" + index);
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
            // Background layer is shared with hedges and headstones, so these tiles sort by order
            // within that layer.
            spriteRenderer.sortingLayerName = "Background";

            // Assign the sprite above to the sprite rendeder
            // http://docs.unity3d.com/Documentation/ScriptReference/SpriteRenderer-sprite.html
            spriteRenderer.sprite = tempSprite;
            // The 64x64 rect at 64 pixels per unit makes one world unit, and the default pivot is
            // the bottom-left corner. Shifting by half a unit centres the tile on (x, y), e.g. x=3
            // spans 2.5..3.5.
            new_sprite.transform.position = new Vector3(x - 0.5f, y - 0.5f, 0);
        }
    }
}
