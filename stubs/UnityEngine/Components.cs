// Stand-in for the Unity engine (not Unity's code): physics, rendering, sound and animation
// components, as far as the scripts use them. Nothing is simulated or drawn.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Behaviour
    {
    }

    public class Collision
    {
        public GameObject gameObject;

        public Collision(GameObject gameObject)
        {
            this.gameObject = gameObject;
        }
    }

    public class Rigidbody : Component
    {
        public bool isKinematic;
    }

    public class Material : Object
    {
        public Color color = Color.white;

        public Material()
        {
        }

        public Material(Material source)
        {
            name = source.name + " (Instance)";
            color = source.color;
        }
    }

    public class Renderer : Component
    {
        public Material sharedMaterial;
        Material own;

        /// <summary>
        /// As in Unity, the first read gives the renderer its own copy of the shared material.
        /// </summary>
        public Material material
        {
            get
            {
                if (own == null || own != sharedMaterial)
                    sharedMaterial = own = new Material(sharedMaterial);
                return own;
            }
            set { sharedMaterial = value; }
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        public bool isPlaying;

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }

        public void PlayOneShot(AudioClip clip)
        {
        }
    }

    public static class AudioListener
    {
        public static bool pause;
    }

    public class Animator : Component
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value)
        {
            bools[name] = value;
        }

        public bool GetBool(string name)
        {
            bool value;
            return bools.TryGetValue(name, out value) && value;
        }
    }
}

namespace UnityEngine.SceneManagement
{
}
