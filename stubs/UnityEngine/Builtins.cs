// Stand-in for the Unity engine, used only to compile and run the game's scripts here (written from the callers and Unity's public API documentation).
namespace UnityEngine
{
    public class Material : Object
    {
        public Color color { get; set; } = Color.white;
        internal Material() { }
        public Material(Material source) { name = source.name; color = source.color; }
    }

    public class Renderer : Component
    {
        Material m_Material;
        Renderer m_Owner; // the renderer the material instance was made for (a clone makes its own)

        /// <summary>This renderer's own material instance.</summary>
        public Material material
        {
            get
            {
                if (m_Material is null) m_Material = new Material();
                else if (m_Owner != this) m_Material = new Material(m_Material);
                m_Owner = this;
                return m_Material;
            }
            set { m_Material = value; m_Owner = this; }
        }
    }

    public class Collider : Component { }

    public class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }
        public bool isKinematic { get; set; }
    }

    /// <summary>No device and no clip: only the playing state.</summary>
    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public sealed class Sprite : Object
    {
        internal Sprite() { }
    }

    public class CanvasGroup : Behaviour
    {
        public bool interactable { get; set; } = true;
    }
}
