// Stand-in for the Unity engine's built-in components and assets: plain holders of the state the scripts set and read
// (no rendering, no audio output, no physics simulation).
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float fieldOfView = 60, farClipPlane = 1000, nearClipPlane = 0.3f;
        public int cullingMask = -1;
        public override string ToString() { return "field of view " + fieldOfView.ToString("F1"); }
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public float pitch = 1, volume = 1;
        public bool isPlaying;
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { }
        public override string ToString() { return (isPlaying ? "playing" : "stopped") + ", volume " + volume + ", pitch " + pitch; }
    }

    public enum AnimatorUpdateMode { Normal, AnimatePhysics, UnscaledTime }

    public class Animator : Behaviour
    {
        Dictionary<string, object> parameters = new Dictionary<string, object>();
        public float speed = 1;
        public AnimatorUpdateMode updateMode;

        public void SetTrigger(string name) { parameters[name] = true; }
        public void SetBool(string name, bool value) { parameters[name] = value; }
        public void SetInteger(string name, int value) { parameters[name] = value; }
        public bool GetBool(string name) { return parameters.TryGetValue(name, out object v) && (bool)v; }
        public int GetInteger(string name) { return parameters.TryGetValue(name, out object v) ? (int)v : 0; }

        internal override void Copied() { parameters = new Dictionary<string, object>(parameters); }
        public override string ToString() { return string.Join(", ", parameters.Select(p => p.Key + "=" + p.Value)) + ", speed " + speed; }
    }

    public class AnimationClip : Object { }

    public class Animation : Behaviour
    {
        public string playing;
        public bool Play(string clip) { playing = clip; return true; }
        public override string ToString() { return "playing " + playing; }
    }

    public class TextMesh : Component
    {
        public string text = "";
        public override string ToString() { return "\"" + text.Replace("\n", "\\n") + "\""; }
    }

    public class Material : Object
    {
        public Color color = new Color(1, 1, 1, 1);
    }

    public class Mesh : Object { }
    public class Texture : Object { }
    public class Texture2D : Texture { }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material[] materials = { new Material() };
        public override string ToString() { return enabled ? "enabled" : "disabled"; }
    }

    public class MeshRenderer : Renderer { }

    public class SkinnedMeshRenderer : Renderer
    {
        public void BakeMesh(Mesh mesh) { }
    }

    public class Light : Behaviour
    {
        public float range = 10;
    }

    public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }

    public class Rigidbody : Component
    {
        public bool isKinematic, useGravity = true, freezeRotation;
        public Vector3 velocity;
        public void AddForce(Vector3 force, ForceMode mode) { velocity = velocity + force; }
        public override string ToString() { return (isKinematic ? "kinematic" : "dynamic") + ", gravity " + useGravity; }
    }

    public class NavMeshAgent : Behaviour { }
    public class CharacterJoint : Component { }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class BoxCollider : Collider
    {
        public Vector3 center, size = Vector3.one;
    }

    public class MeshCollider : Collider
    {
        public Mesh sharedMesh;
    }
}
