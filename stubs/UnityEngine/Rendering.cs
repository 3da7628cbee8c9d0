// A stand-in for the Unity engine: sprites, text and their renderers. Nothing is drawn; a text's
// bounds are measured so that word wrap can be worked out.
using System;

namespace UnityEngine
{
    public class Texture2D : Object
    {
    }

    public class Font : Object
    {
    }

    public class Material : Object
    {
    }

    public class RuntimeAnimatorController : Object
    {
    }

    public class Sprite : Object
    {
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
        {
            if (texture == null)
            {
                throw new ArgumentNullException(nameof(texture));
            }
            return new Sprite();
        }
    }

    public class Renderer : Component
    {
        public string sortingLayerName = "Default";
        public int sortingOrder;
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
    }

    public class TextMesh : Component
    {
        public string text = String.Empty;
        public Font font;
        public int fontSize;
        public float characterSize = 1f;
    }

    public class MeshRenderer : Renderer
    {
        public Material material;

        /// <summary>
        /// Measured from the TextMesh beside it: a monospaced font whose glyphs are fontSize *
        /// characterSize / 10 units wide, so extents.x is half the longest line's width.
        /// </summary>
        public Bounds bounds
        {
            get
            {
                TextMesh mesh = gameObject.GetComponent<TextMesh>();
                int longest = 0;
                foreach (string line in mesh.text.Split('\n'))
                {
                    longest = Math.Max(longest, line.TrimEnd('\r').Length);
                }
                float width = longest * mesh.fontSize * mesh.characterSize / 10f;
                return new Bounds { extents = new Vector3(width / 2f, 0f, 0f) };
            }
        }
    }

    public class Animator : Behaviour
    {
        public RuntimeAnimatorController runtimeAnimatorController;

        public void SetBool(string name, bool value)
        {
        }

        public void SetInteger(string name, int value)
        {
        }
    }
}
