// Stand-ins for Unity's rendering and physics pieces that the game sets: Sprite, Texture, Texture2D,
// Rect, SpriteRenderer, Rigidbody2D (its velocity moves it each frame) and Camera (a plain fixed
// world-to-screen mapping). Nothing is drawn.
namespace UnityEngine
{
    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new Sprite { texture = texture };
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity { get; set; }
    }

    public class Camera : Behaviour
    {
        public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>();

        // 100 screen pixels a world unit, the world origin at the middle of a 720 x 1280 screen.
        public Vector3 WorldToScreenPoint(Vector3 position) => new Vector3(position.x * 100f + 360f, position.y * 100f + 640f, position.z);
    }
}
