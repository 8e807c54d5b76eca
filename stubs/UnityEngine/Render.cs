// Stand-in for the Unity engine's drawing: texts, textures, renderers, canvases, particles and
// the immediate-mode GUI, holding values only; nothing is rendered. GUI.Button is true in the frame
// that the host clicks the button with that text.
namespace UnityEngine
{
    public class TextMesh : Component
    {
        public string text;
    }

    public class Material
    {
        public Texture mainTexture;
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class MeshRenderer : Renderer { }

    public class Texture : Object { }

    public class Texture2D : Texture
    {
        /// <summary>
        /// The size is ignored here, unlike Unity, where the texture gets that width and height.
        /// </summary>
        public Texture2D(int width, int height) { }
    }

    public class Sprite : Object { }

    public class Font : Object { }

    public class Canvas : Behaviour { }

    public class ParticleSystem : Component
    {
        public bool isPlaying;

        public void Play() { isPlaying = true; }
    }

    public class GUIStyleState
    {
        public Texture2D background;
    }

    public class GUIStyle
    {
        public int fontSize;
        public GUIStyleState normal = new GUIStyleState();

        public GUIStyle() { }

        /// <summary>
        /// Only fontSize and the normal background are copied here, unlike Unity, which copies
        /// every setting of the style.
        /// </summary>
        public GUIStyle(GUIStyle other)
        {
            fontSize = other.fontSize;
            normal.background = other.normal.background;
        }
    }

    public class GUISkin
    {
        public GUIStyle button = new GUIStyle();
        public GUIStyle label = new GUIStyle();
        public Font font;
    }

    public static class GUI
    {
        public static GUISkin skin = new GUISkin();

        public static bool Button(Rect position, string text, GUIStyle style)
        {
            Engine.Drawn.Add("[" + text + "]");
            if (Engine.Click != text) return false;
            Engine.Click = null;
            return true;
        }

        public static void Label(Rect position, string text, GUIStyle style)
        {
            Engine.Drawn.Add(text);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    public class Image : Component
    {
        public Sprite sprite;
    }
}
