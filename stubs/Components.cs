// Stands in for the Unity engine: the built-in components, with only the members that src/ calls.
// Nothing is drawn, heard or simulated; a played sound is written to standard output.
using System;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public Rect rect = new Rect(0, 0, 1, 1);

        public static Camera main
        {
            get
            {
                GameObject camera = GameObject.FindGameObjectWithTag("MainCamera");
                return camera ? camera.GetComponent<Camera>() : null;
            }
        }
    }

    public class Renderer : Component
    {
        Material shared;

        // Each renderer owns its material, a copy's included.
        public Material material
        {
            get { return shared ?? (shared = new Material()); }
            set { shared = value; }
        }

        internal override void Copied()
        {
            if (shared != null)
            {
                shared = new Material(shared);
            }
        }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
    }

    public class GUIText : Behaviour
    {
        public string text;
        public Color color = new Color(1, 1, 1, 1);
        public int fontSize;
    }

    public class Collider2D : Behaviour
    {
    }

    public class BoxCollider2D : Collider2D
    {
    }

    public class PolygonCollider2D : Collider2D
    {
    }

    public class Rigidbody2D : Component
    {
        public bool isKinematic;
        public Vector2 velocity;
    }

    public class ParticleSystem : Component
    {
        public void Play()
        {
        }

        public void Stop()
        {
        }

        public void Clear()
        {
        }
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1;

        public void PlayOneShot(AudioClip clip)
        {
            Console.WriteLine("sound " + clip.name + " at volume " + volume);
        }

        // A source of its own at full volume, apart from any other source.
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
            new AudioSource().PlayOneShot(clip);
        }
    }
}
