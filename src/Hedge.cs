using UnityEngine;
using System;

namespace Assets
{
    /// <summary>
    /// A hedge tile with one of four random looks that blocks its cell.
    /// </summary>
    public class Hedge:Tile
    {

        private GameObject new_sprite;
        public Texture2D myTexture;

        public Hedge(int x,int y):base(x,y)
        {
            // Float Range includes 3.999, and flooring keeps the index in 0..3 for the four
            // Hedgetile_ images.
            int index = (Int32)Math.Floor(UnityEngine.Random.Range(0, 3.999f));

            myTexture = Resources.Load<Texture2D>("Images/Hedges/Hedgetile_"+index);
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
            // Hedges sit on the Background layer with floors and headstones.
            spriteRenderer.sortingLayerName = "Background";

            // Assign the sprite above to the sprite rendeder
            // http://docs.unity3d.com/Documentation/ScriptReference/SpriteRenderer-sprite.html
            spriteRenderer.sprite = tempSprite;
            // The half-unit shift centres the one-unit sprite on cell (x, y), matching Floor.
            new_sprite.transform.position = new Vector3(x - 0.5f, y - 0.5f, 0);

            //Claim = this tile is Occupied.
            Occupied = new Human(x,y);
        }

    }
}
