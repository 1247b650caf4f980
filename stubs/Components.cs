// Stand-in for the Unity engine: components that hold state for the host to read (animation,
// audio, renderers, colliders, lights, particles, the camera, the nav mesh agent) and the GUI,
// which records what it draws instead of drawing it.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Animation : Behaviour
    {
        /// <summary>Stand-in only: the clip playing and the clips queued after it.</summary>
        public string playing;
        public List<string> queued = new List<string>();
        Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

        public AnimationState this[string name] => states.TryGetValue(name, out var s) ? s : states[name] = new AnimationState();

        public bool Play(string animation)
        {
            playing = animation;
            queued.Clear();
            return true;
        }

        public void CrossFade(string animation, float fadeLength = 0.3f) => Play(animation);
        public void CrossFadeQueued(string animation) => queued.Add(animation);
        public bool IsPlaying(string name) => playing == name;

        internal override Component Copy()
        {
            var copy = (Animation)base.Copy();
            copy.queued = new List<string>(queued);
            copy.states = new Dictionary<string, AnimationState>();
            return copy;
        }
    }

    public class AnimationState
    {
        public float speed = 1;
    }

    public class AudioClip : Object
    {
        public float length;
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1;
        /// <summary>Stand-in only: each clip played, with its volume scale.</summary>
        public List<(AudioClip clip, float volumeScale)> played = new List<(AudioClip, float)>();

        public void PlayOneShot(AudioClip clip, float volumeScale = 1) => played.Add((clip, volumeScale));

        internal override Component Copy()
        {
            var copy = (AudioSource)base.Copy();
            copy.played = new List<(AudioClip, float)>();
            return copy;
        }
    }

    public class Texture : Object { }
    public class Texture2D : Texture { }

    public class Material
    {
        public Texture mainTexture;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();

        internal override Component Copy()
        {
            var copy = (Renderer)base.Copy();
            copy.material = new Material { mainTexture = material.mainTexture };
            return copy;
        }
    }

    public class MeshRenderer : Renderer { }
    public class Light : Behaviour { }

    public class ParticleEmitter : Component
    {
        public float minSize, maxSize, angularVelocity, rndAngularVelocity;
        public Vector3 worldVelocity, localVelocity, rndVelocity;
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class BoxCollider : Collider
    {
        public Vector3 center, size = new Vector3(1, 1, 1);
    }

    public class CapsuleCollider : Collider { }

    public class CharacterController : Collider
    {
        public float height = 2;
        public Vector3 center;
    }

    public class Camera : Behaviour
    {
        public static Camera main => GameObject.FindGameObjectsWithTag("MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);

        /// <summary>A ray from the camera through the pixel, with a 60 degree field of view.</summary>
        public Ray ScreenPointToRay(Vector3 position)
        {
            float tan = MathF.Tan(30 * Mathf.Deg2Rad);
            var through = new Vector3((position.x / Screen.width * 2 - 1) * tan * Screen.width / Screen.height, (position.y / Screen.height * 2 - 1) * tan, 1);
            return new Ray(transform.position, transform.rotation * through);
        }
    }

    /// <summary>Moves straight toward its destination at its speed and stops at stoppingDistance.</summary>
    public class NavMeshAgent : Behaviour
    {
        public Vector3 destination;
        public float speed = 3.5f, stoppingDistance;
        public float remainingDistance => (destination - transform.position).magnitude;

        void Update()
        {
            float step = Math.Min(speed * Time.deltaTime, remainingDistance - stoppingDistance);
            if (step > 0) transform.position = transform.position + (destination - transform.position) * (step / remainingDistance);
        }
    }

    public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }

    public class GUIStyle { }

    public class GUISkin : Object
    {
        public GUIStyle[] customStyles = new GUIStyle[0];
    }

    public static class GUI
    {
        public static Matrix4x4 matrix = Matrix4x4.identity;
        public static Color color = Color.white;
        /// <summary>Stand-in only: what OnGUI drew in the last frame, in GUI coordinates.</summary>
        public static readonly List<Drawn> drawn = new List<Drawn>();

        public record Drawn(string kind, Rect rect, string text, GUIStyle style, Color color);

        public static void DrawTexture(Rect position, Texture image) => Draw("texture", position, image?.name, null);
        public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect) => DrawTexture(position, image);
        public static void Label(Rect position, string text) => Draw("label", position, text, null);
        public static void Label(Rect position, string text, GUIStyle style) => Draw("label", position, text, style);
        public static bool Button(Rect position, string text, GUIStyle style) => Draw("button", position, text, style);
        public static bool Button(Rect position, Texture image, GUIStyle style) => Draw("button", position, image?.name, style);
        public static bool Button(Rect position, Texture image) => Button(position, image, null);

        /// <summary>Records the call. A button returns true when mouse button 0 went down this frame inside its rect
        /// (y runs down from the top); the click is then used up, so no later button takes it.</summary>
        static bool Draw(string kind, Rect rect, string text, GUIStyle style)
        {
            drawn.Add(new Drawn(kind, rect, text, style, color));
            return kind == "button" && Input.down.Contains("mouse 0") &&
                rect.Holds(matrix.Unapply(Input.mousePosition.x, Screen.height - Input.mousePosition.y)) && Input.down.Remove("mouse 0");
        }
    }
}
