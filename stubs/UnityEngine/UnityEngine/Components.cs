// Stand-in for the game engine's built-in components: renderers, colliders, camera, audio, animation, particles, TextMesh.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Renderer : Component
    {
        public bool enabled = true;
        public string sortingLayerName = "Default";
        /// <summary>
        /// This stub checks only enabled and an active object, unlike Unity, where isVisible needs
        /// some camera to render it.
        /// </summary>
        public bool isVisible { get { return enabled && gameObject.activeInHierarchy; } }
    }
    public class MeshRenderer : Renderer { }
    public class SpriteRenderer : Renderer
    {
        public Color color = Color.white;
        public Sprite sprite;
    }

    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
        internal virtual Vector3 Center { get { return Vector3.zero; } }
        internal virtual Vector3 Size { get { return Vector3.one; } }
    }
    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;
        internal override Vector3 Center { get { return center; } }
        internal override Vector3 Size { get { return size; } }
    }

    /// <summary>A plain mapping: one world unit is one pixel, centred on the camera's position.</summary>
    public class Camera : Behaviour
    {
        public Rect rect = new Rect(0, 0, 1, 1);
        public float depth;
        public Color backgroundColor;
        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            return new Vector3(p.x - transform.position.x + Screen.width / 2f, p.y - transform.position.y + Screen.height / 2f, p.z - transform.position.z);
        }
        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            return new Vector3(p.x - Screen.width / 2f + transform.position.x, p.y - Screen.height / 2f + transform.position.y, p.z + transform.position.z);
        }
    }

    public class AudioClip : Object { }
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        public float time;
        public bool isPlaying { get; private set; }
        /// <summary>Set by Play; the player clears it before each command, so that show tells what played during it.</summary>
        public bool played;
        /// <summary>
        /// isPlaying stays true until Stop in this stub, unlike Unity, where it turns false when a
        /// clip plays to its end.
        /// </summary>
        public void Play() { isPlaying = played = true; time = 0; }
        public void Stop() { isPlaying = false; }
    }
    public static class AudioListener { public static float volume = 1; }

    public class AnimationState
    {
        public string name;
        public int layer;
        public float speed = 1, time;
    }
    /// <summary>Remembers the clip that Play or CrossFade started; anim["name"] gives that clip's state, made on first use.</summary>
    public class Animation : Behaviour
    {
        List<AnimationState> states = new List<AnimationState>();
        public string current;
        public AnimationState this[string name]
        {
            get
            {
                AnimationState s = states.Find(x => x.name == name);
                if (s == null) states.Add(s = new AnimationState { name = name });
                return s;
            }
        }
        public bool Play(string name) { current = name; this[name].time = 0; return true; }
        /// <summary>
        /// This stub switches at once and ignores fadeLength, unlike Unity, which blends the clips
        /// over that time.
        /// </summary>
        public void CrossFade(string name, float fadeLength) { Play(name); }
    }

    public class AnimationCurve { }

    public class ParticleSystem : Component { }

    public class TextMesh : Component
    {
        public string text = string.Empty;
        public Color color = Color.white;
    }
}
