// Stand-in for the Unity engine (UnityEngine): assets, renderers, physics, audio, cameras, lights,
// animation and particles, written for this project from what its scripts call. Nothing is drawn
// or simulated: the members hold what the scripts set; physics has no world (a raycast meets the
// box colliders in the scene, the host sends trigger and collision messages).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using StandIn;

namespace UnityEngine
{
    // ---- assets -------------------------------------------------------------------------------
    public class Texture : Object
    {
        /// <summary>
        /// Keeps the engine values that the scripts set and read, and gives a few members small
        /// working rules. A camera builds a ray from its field of view, and rays are slab-tested
        /// against box colliders. A force changes a body's velocity at once, and an audio clip
        /// stops counting as playing once its length has run. Every Java call and every clip played
        /// is listed, so the host can check them afterwards.
        /// </summary>
        public int width { get; set; } = 1;
        public int height { get; set; } = 1;
    }
    public class Texture2D : Texture
    {
        Color[] pixels;
        public Texture2D(int width, int height) { this.width = width; this.height = height; pixels = new Color[width * height]; }
        /// <summary>
        /// Copies nothing, whereas Unity reads the active render target into the texture.
        /// EncodeToPNG therefore encodes the pixels as they were created, all default colours.
        /// </summary>
        public void ReadPixels(Rect source, int destX, int destY) { }
        public byte[] EncodeToPNG() => Png.Encode(width, height, pixels);
    }
    public class RenderTexture : Texture
    {
        public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; }
        public static RenderTexture GetTemporary(int width, int height) => new RenderTexture(width, height, 0);
    }
    public class Cubemap : Texture { }
    public class Sprite : Object { }
    public class Shader : Object { }
    public class Material : Object
    {
        readonly Dictionary<string, object> props = new Dictionary<string, object>();
        public Material() { }
        public Material(Shader shader) { this.shader = shader; }
        public Shader shader { get; set; }
        public Color color { get => GetColor("_Color"); set => SetColor("_Color", value); }
        public Texture mainTexture { get => GetTexture("_MainTex"); set => SetTexture("_MainTex", value); }
        public Vector2 mainTextureOffset { get; set; }
        /// <summary>
        /// Answers true for any name, whereas Unity answers true only for a property that the
        /// material's shader declares.
        /// </summary>
        public bool HasProperty(string name) => true;
        public void SetColor(string name, Color c) => props[name] = c;
        public Color GetColor(string name) => props.TryGetValue(name, out var v) && v is Color c ? c : Color.white;
        public void SetTexture(string name, Texture t) => props[name] = t;
        public Texture GetTexture(string name) => props.TryGetValue(name, out var v) ? v as Texture : null;
        public void SetFloat(string name, float f) => props[name] = f;
        public float GetFloat(string name) => props.TryGetValue(name, out var v) && v is float f ? f : 0f;
        public void SetTextureOffset(string name, Vector2 o) => props[name + "_ST_offset"] = o;
    }
    public class Flare : Object { }
    public class AnimationClip : Object { }
    public class RuntimeAnimatorController : Object { }
    public enum AudioType { UNKNOWN = 0 }
    public class AudioClip : Object
    {
        public float length { get; set; } = 1f;
        public int samples { get; set; }
        internal byte[] data;
        internal static AudioClip FromData(string name, byte[] data) => new AudioClip { name = name, data = data, samples = data.Length };
        [Obsolete] public bool isReadyToPlay => true;
    }

    // ---- rendering components -------------------------------------------------------------------
    public class Renderer : Component
    {
        Material[] mats = { new Material() };
        public bool enabled { get; set; } = true;
        public Material material { get => mats.Length > 0 ? mats[0] : null; set { if (mats.Length == 0) mats = new Material[1]; mats[0] = value; } }
    }
    public class MeshRenderer : Renderer { }
    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
    }
    public class MeshFilter : Component { }

    public class Camera : Behaviour
    {
        /// <summary>The first enabled camera, on an active object, tagged "MainCamera".</summary>
        public static Camera main => Engine.LiveObjects().Where(g => g.CompareTag("MainCamera") && g.activeInHierarchy)
            .Select(g => g.GetComponents<Camera>().FirstOrDefault(c => c.enabled)).FirstOrDefault(c => c != null);
        public float fieldOfView { get; set; } = 60f;
        public float farClipPlane { get; set; } = 1000f;
        public int cullingMask { get; set; } = -1;
        public RenderTexture targetTexture { get; set; }
        /// <summary>The ray from the camera through a screen point (pixels from the bottom left), by the vertical field of view.</summary>
        public Ray ScreenPointToRay(Vector3 p)
        {
            float tan = (float)Math.Tan(fieldOfView * Math.PI / 360.0);
            return new Ray(transform.position, transform.rotation * new Vector3((2f * p.x / Screen.width - 1f) * tan * Screen.width / Screen.height, (2f * p.y / Screen.height - 1f) * tan, 1f));
        }
    }
    public class FlareLayer : Behaviour { }
    [Obsolete] public class GUILayer : Behaviour { }

    public class Light : Behaviour
    {
        public Color color { get; set; } = Color.white;
        public float intensity { get; set; } = 1f;
        public Flare flare { get; set; }
    }

    public static class RenderSettings
    {
        public static Color ambientLight { get; set; }
        public static Color ambientSkyColor { get; set; }
        public static float flareFadeSpeed { get; set; } = 3f;
    }
    public static class QualitySettings
    {
        public static int vSyncCount { get; set; }
        public static AnisotropicFiltering anisotropicFiltering { get; set; }
        public static int level { get; private set; }
        public static void SetQualityLevel(int index) => level = index;
    }
    public enum AnisotropicFiltering { Disable, Enable, ForceEnable }
    public static class Screen
    {
        public static int width { get; private set; } = 1280;
        public static int height { get; private set; } = 720;
        public static bool fullScreen { get; set; } = true;
        public static int sleepTimeout { get; set; }
        /// <summary>
        /// Takes effect at once here, whereas in Unity the new resolution applies only after the
        /// current frame ends.
        /// </summary>
        public static void SetResolution(int w, int h, bool full) { width = w; height = h; fullScreen = full; }
    }
    public static class SleepTimeout { public const int NeverSleep = -1; }

    public static class Graphics
    {
        /// <summary>Copies the source's size onto the destination; nothing is drawn.</summary>
        public static void Blit(Texture source, RenderTexture dest) { if (dest != null && source != null) { dest.width = source.width; dest.height = source.height; } }
        /// <summary>
        /// Ignores the material, whereas Unity draws the source through the material's shader into
        /// the destination.
        /// </summary>
        public static void Blit(Texture source, RenderTexture dest, Material mat) => Blit(source, dest);
    }

    public static class Resources
    {
        /// <summary>
        /// Reports done at once and unloads nothing, whereas in Unity this runs over several frames
        /// and frees assets that nothing references.
        /// </summary>
        public static AsyncOperation UnloadUnusedAssets() => new AsyncOperation { isDone = true };
    }

    // ---- physics -------------------------------------------------------------------------------
    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }
    }
    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
    }
    public class MeshCollider : Collider { }
    public class WheelCollider : Collider
    {
        public Vector3 center { get; set; }
    }
    public class CharacterController : Collider
    {
        public Vector3 velocity { get; private set; }
        /// <summary>
        /// Moves by the full motion through everything and always reports no contact. Unity stops
        /// the controller at colliders and returns the sides it touched.
        /// </summary>
        public CollisionFlags Move(Vector3 motion) { transform.position += motion; velocity = Time.deltaTime > 0 ? motion / Time.deltaTime : Vector3.zero; return CollisionFlags.None; }
        /// <summary>
        /// Moves along all three axes without gravity and always answers true. Unity's SimpleMove
        /// ignores the vertical part, applies gravity and returns whether the controller is
        /// grounded.
        /// </summary>
        public bool SimpleMove(Vector3 speed) { Move(speed * Time.deltaTime); return true; }
    }
    [Flags] public enum CollisionFlags { None = 0 }
    public enum RigidbodyInterpolation { Interpolate = 1, Extrapolate }
    [Flags] public enum RigidbodyConstraints { None = 0, FreezePositionX = 2, FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64, FreezeAll = 126 }
    public enum ForceMode { Force = 0, Acceleration = 5, Impulse = 1, VelocityChange = 2 }
    public class Rigidbody : Component
    {
        public float mass { get; set; } = 1f;
        public float drag { get; set; }
        public float angularDrag { get; set; } = 0.05f;
        public Vector3 velocity { get; set; }
        public RigidbodyInterpolation interpolation { get; set; }
        public RigidbodyConstraints constraints { get; set; }
        /// <summary>No world steps here: a force changes the velocity at once (impulse-like).</summary>
        public void AddForce(Vector3 force) => AddForce(force, ForceMode.Force);
        public void AddForce(Vector3 force, ForceMode mode) => velocity += mode == ForceMode.VelocityChange || mode == ForceMode.Acceleration ? force * (mode == ForceMode.Acceleration ? Time.fixedDeltaTime : 1f) : force / Math.Max(mass, 0.0001f) * (mode == ForceMode.Impulse ? 1f : Time.fixedDeltaTime);
        /// <summary>
        /// Does nothing here, whereas Unity pushes the body away from the position when the body
        /// lies within the radius.
        /// </summary>
        public void AddExplosionForce(float force, Vector3 position, float radius) { }
    }
    public class Joint : Component { public Rigidbody connectedBody { get; set; } }
    public class ConfigurableJoint : Joint { }

    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
    }
    public struct RaycastHit
    {
        public Vector3 point { get; set; }
        public Collider collider { get; set; }
        public float distance { get; set; }
    }
    public struct ContactPoint { public Collider otherCollider { get; set; } }
    /// <summary>What a collision message carries; the host fills it in.</summary>
    public class Collision
    {
        public Collider collider { get; set; }
        public GameObject gameObject => collider?.gameObject;
        public ContactPoint[] contacts { get; set; } = new ContactPoint[0];
    }
    public struct LayerMask
    {
        public int value { get; set; }
        public static implicit operator int(LayerMask m) => m.value;
    }
    /// <summary>No physics world here: a ray meets only box colliders; overlaps find nothing.</summary>
    public static class Physics
    {
        /// <summary>
        /// Always misses here, while the Ray overload below tests box colliders; Unity casts this
        /// against the whole scene.
        /// </summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance) => false;
        /// <summary>The nearest enabled BoxCollider on an active object that the ray enters from outside, by its centre, size and the object's scale.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hit)
        {
            hit = default;
            foreach (var box in Engine.LiveObjects().Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<BoxCollider>()).Where(b => b.enabled))
            {
                Transform t = box.transform;
                Vector3 o = t.InverseTransformPoint(ray.origin) - box.center, d = Quaternion.Inverse(t.rotation) * ray.direction, s = t.lossyScale;
                float[] from = { o.x, o.y, o.z }, step = { d.x / s.x, d.y / s.y, d.z / s.z }, half = { box.size.x / 2f, box.size.y / 2f, box.size.z / 2f };
                float near = float.NegativeInfinity, far = float.PositiveInfinity;
                for (int i = 0; i < 3; i++)
                {
                    if (step[i] == 0f) { if (Math.Abs(from[i]) > half[i]) far = -1f; continue; }
                    float a = (-half[i] - from[i]) / step[i], b = (half[i] - from[i]) / step[i];
                    near = Math.Max(near, Math.Min(a, b));
                    far = Math.Min(far, Math.Max(a, b));
                }
                if (near >= 0f && near <= far && (hit.collider == null || near < hit.distance))
                    hit = new RaycastHit { point = ray.origin + ray.direction * near, collider = box, distance = near };
            }
            return hit.collider != null;
        }
        public static Collider[] OverlapSphere(Vector3 position, float radius) => new Collider[0];
    }

    // ---- audio ---------------------------------------------------------------------------------
    public class AudioSource : Behaviour
    {
        AudioClip clipValue;
        bool playing, paused;
        float startedAt;
        public AudioClip clip { get => clipValue; set { clipValue = value; } }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public bool mute { get; set; }
        public bool loop { get; set; }
        public bool playOnAwake { get; set; } = true;
        /// <summary>Playing until the clip's length has run (forever when looping).</summary>
        public bool isPlaying
        {
            get
            {
                if (!playing || paused || clipValue == null) return false;
                if (!loop && Time.unscaledTime - startedAt >= clipValue.length / Math.Max(Math.Abs(pitch), 0.01f)) playing = false;
                return playing;
            }
        }
        /// <summary>Every clip played through any source, newest last (what a listener would hear).</summary>
        public static readonly List<AudioClip> Played = new List<AudioClip>();
        public void Play() { if (clipValue == null) return; playing = true; paused = false; startedAt = Time.unscaledTime; Played.Add(clipValue); }
        public void Stop() { playing = false; paused = false; }
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { if (clip != null) Played.Add(clip); }
    }
    public class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1f;
    }

    // ---- animation -----------------------------------------------------------------------------
    public class AnimationState { public string name; }
    public class Animation : Behaviour, IEnumerable
    {
        readonly Dictionary<string, AnimationClip> clips = new Dictionary<string, AnimationClip>();
        public AnimationClip clip { get; set; }
        public string Playing { get; private set; }
        /// <summary>
        /// Gives a fresh state for any name, even one that has no clip, whereas Unity gives null
        /// for a name it does not hold.
        /// </summary>
        public AnimationState this[string name] => new AnimationState { name = name };
        public AnimationClip GetClip(string name) => clips.TryGetValue(name, out var c) ? c : (clip != null && clip.name == name ? clip : null);
        public bool Play() { Playing = clip?.name ?? ""; return true; }
        /// <summary>
        /// Answers true for any name, whereas Unity answers false when no clip of that name can be
        /// played.
        /// </summary>
        public bool Play(string name) { Playing = name; return true; }
        public void CrossFade(string name, float fade) => Play(name);
        public IEnumerator GetEnumerator() => clips.Keys.Select(k => this[k]).GetEnumerator();
    }
    public class Animator : Behaviour
    {
        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        public string State { get; private set; }
        public void Play(string state) => State = state;
    }

    // ---- particles -----------------------------------------------------------------------------
    [Obsolete] public class ParticleEmitter : Component
    {
        public bool emit { get; set; } = true;
        public float minEmission { get; set; }
        public float maxEmission { get; set; }
    }
    [Obsolete] public class EllipsoidParticleEmitter : ParticleEmitter { }
    public class ParticleSystem : Component
    {
        public Color startColor { get; set; } = Color.white;
    }

    // ---- device --------------------------------------------------------------------------------
    /// <summary>No Java VM here: an Android object has nothing behind it; calls do nothing and return defaults.</summary>
    /// <summary>
    /// A Java object with nothing behind it: calls run nothing and are only listed in Calls; an
    /// object asked for is another such Java object, any other value is its default (false, 0).
    /// </summary>
    public class AndroidJavaObject : IDisposable
    {
        /// <summary>Every call made on a Java object, as "method(arg, ...)".</summary>
        public static readonly List<string> Calls = new List<string>();
        public AndroidJavaObject(string className, params object[] args) { }
        public void Call(string method, params object[] args) => Calls.Add(Describe(method, args));
        public T Call<T>(string method, params object[] args) { Calls.Add(Describe(method, args)); return Nothing<T>(); }
        public T GetStatic<T>(string field) => Nothing<T>();
        public void Dispose() { }
        static T Nothing<T>() => typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject("java.lang.Object") : default;
        static string Describe(string method, object[] args) =>
            method + "(" + string.Join(", ", args.Select(a => a is Array arr ? "[" + string.Join(",", arr.Cast<object>()) + "]" : a)) + ")";
    }
    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
    public static class SystemInfo
    {
        public static bool supportsImageEffects => true;
    }
    public class GUILayoutOption { }
    public static class GUILayout
    {
        public static void BeginArea(Rect screenRect) { }
        public static void EndArea() { }
        public static void BeginHorizontal(params GUILayoutOption[] options) { }
        public static void EndHorizontal() { }
        /// <summary>The label of the button the host clicks: the next Button drawn with it answers true, once.</summary>
        public static string Clicked;
        public static bool Button(string text, params GUILayoutOption[] options) { if (text != Clicked) return false; Clicked = null; return true; }
        public static void Space(float pixels) { }
        public static GUILayoutOption MaxHeight(float h) => new GUILayoutOption();
    }
    /// <summary>The ground, flat at height 0; the active terrain is the first enabled one in the scene.</summary>
    public class Terrain : Behaviour
    {
        public static Terrain activeTerrain => Object.FindObjectOfType<Terrain>();
        public float heightmapPixelError { get; set; } = 5f;
        public float basemapDistance { get; set; } = 1000f;
        public float SampleHeight(Vector3 worldPosition) => 0f;
    }
}

namespace UnityEngine.Audio
{
    public class AudioMixer : Object { }
}
