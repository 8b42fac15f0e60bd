// Stand-in for the Unity engine (UnityEngine): assets, renderers, physics, audio, cameras, lights,
// animation and particles, written for this project from what its scripts call. Nothing is drawn
// or simulated: the members hold what the scripts set; physics has no world (raycasts hit nothing,
// the host sends trigger and collision messages).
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
        public int width { get; set; } = 1;
        public int height { get; set; } = 1;
        public FilterMode filterMode { get; set; }
        public TextureWrapMode wrapMode { get; set; }
        public int anisoLevel { get; set; }
    }
    public enum FilterMode { Point, Bilinear, Trilinear }
    public enum TextureWrapMode { Repeat, Clamp }
    public enum TextureFormat { RGB24 = 3, RGBA32 = 4, ARGB32 = 5 }
    public class Texture2D : Texture
    {
        Color[] pixels;
        public Texture2D(int width, int height) { this.width = width; this.height = height; pixels = new Color[width * height]; }
        public Texture2D(int width, int height, TextureFormat format, bool mipChain) : this(width, height) { }
        public Color GetPixel(int x, int y) => pixels[y * width + x];
        public void SetPixel(int x, int y, Color c) => pixels[y * width + x] = c;
        public Color[] GetPixels() => (Color[])pixels.Clone();
        public void SetPixels(Color[] c) => pixels = (Color[])c.Clone();
        public void ReadPixels(Rect source, int destX, int destY) { }
        public void Apply() { }
        public byte[] EncodeToPNG() => Png.Encode(width, height, pixels);
    }
    public class RenderTexture : Texture
    {
        public static RenderTexture active { get; set; }
        public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; }
        public static RenderTexture GetTemporary(int width, int height) => new RenderTexture(width, height, 0);
        public static RenderTexture GetTemporary(int width, int height, int depth) => new RenderTexture(width, height, depth);
        public static void ReleaseTemporary(RenderTexture temp) { }
        public bool Create() => true;
        public void Release() { }
    }
    public class Cubemap : Texture { }
    public class Sprite : Object
    {
        public Texture2D texture { get; set; }
        public Rect rect { get; set; }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new Sprite { texture = texture, rect = rect, name = texture?.name ?? "" };
    }
    public class Shader : Object
    {
        public static Shader Find(string name) => new Shader { name = name };
        public static int PropertyToID(string name) => name.GetHashCode();
    }
    public class Material : Object
    {
        readonly Dictionary<string, object> props = new Dictionary<string, object>();
        public Material() { }
        public Material(Shader shader) { this.shader = shader; }
        public Material(Material source) { shader = source.shader; foreach (var p in source.props) props[p.Key] = p.Value; name = source.name; }
        public Shader shader { get; set; }
        public Color color { get => GetColor("_Color"); set => SetColor("_Color", value); }
        public Texture mainTexture { get => GetTexture("_MainTex"); set => SetTexture("_MainTex", value); }
        public Vector2 mainTextureOffset { get; set; }
        public Vector2 mainTextureScale { get; set; } = Vector2.one;
        public int renderQueue { get; set; }
        public bool HasProperty(string name) => true;
        public void SetColor(string name, Color c) => props[name] = c;
        public Color GetColor(string name) => props.TryGetValue(name, out var v) && v is Color c ? c : Color.white;
        public void SetTexture(string name, Texture t) => props[name] = t;
        public Texture GetTexture(string name) => props.TryGetValue(name, out var v) ? v as Texture : null;
        public void SetFloat(string name, float f) => props[name] = f;
        public float GetFloat(string name) => props.TryGetValue(name, out var v) && v is float f ? f : 0f;
        public void SetInt(string name, int i) => props[name] = (float)i;
        public void SetVector(string name, Vector4 v) => props[name] = v;
        public void SetTextureOffset(string name, Vector2 o) => props[name + "_ST_offset"] = o;
        public void EnableKeyword(string k) => props["kw:" + k] = true;
        public void DisableKeyword(string k) => props.Remove("kw:" + k);
        public bool IsKeywordEnabled(string k) => props.ContainsKey("kw:" + k);
    }
    public class Mesh : Object { }
    public class PhysicMaterial : Object { public float dynamicFriction { get; set; } public float staticFriction { get; set; } }
    public class Flare : Object { }
    public class AnimationClip : Object { public float length { get; set; } = 1f; public bool legacy { get; set; } }
    public class RuntimeAnimatorController : Object { }
    public class Font : Object { }
    public enum AudioType { UNKNOWN = 0, MPEG = 13, OGGVORBIS = 14, WAV = 20 }
    public class AudioClip : Object
    {
        public float length { get; set; } = 1f;
        public int samples { get; set; }
        public int frequency { get; set; } = 44100;
        public int channels { get; set; } = 2;
        internal byte[] data;
        internal static AudioClip FromData(string name, byte[] data) => new AudioClip { name = name, data = data, samples = data.Length };
        public bool LoadAudioData() => true;
        [Obsolete] public bool isReadyToPlay => true;
    }

    // ---- rendering components -------------------------------------------------------------------
    public class Renderer : Component
    {
        Material[] mats = { new Material() };
        public bool enabled { get; set; } = true;
        public bool isVisible { get; set; } = true;
        public Material material { get => mats.Length > 0 ? mats[0] : null; set { if (mats.Length == 0) mats = new Material[1]; mats[0] = value; } }
        public Material sharedMaterial { get => material; set => material = value; }
        public Material[] materials { get => mats; set => mats = value ?? new Material[0]; }
        public Material[] sharedMaterials { get => mats; set => mats = value ?? new Material[0]; }
        public int sortingOrder { get; set; }
        public bool receiveShadows { get; set; } = true;
        public Rendering.ShadowCastingMode shadowCastingMode { get; set; }
    }
    public class MeshRenderer : Renderer { }
    public class SkinnedMeshRenderer : Renderer { public Mesh sharedMesh { get; set; } }
    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
        public bool flipX { get; set; }
    }
    public class LineRenderer : Renderer { public int positionCount { get; set; } public void SetPosition(int i, Vector3 p) { } }
    public class TrailRenderer : Renderer { public float time { get; set; } public void Clear() { } }
    public class MeshFilter : Component { public Mesh mesh { get; set; } public Mesh sharedMesh { get; set; } }
    public class TextMesh : Component { public string text { get; set; } = ""; public Color color { get; set; } = Color.white; }

    public class Camera : Behaviour
    {
        /// <summary>The first enabled camera, on an active object, tagged "MainCamera".</summary>
        public static Camera main => Engine.LiveObjects().Where(g => g.CompareTag("MainCamera") && g.activeInHierarchy)
            .Select(g => g.GetComponents<Camera>().FirstOrDefault(c => c.enabled)).FirstOrDefault(c => c != null);
        public static Camera current => main;
        public static Camera[] allCameras => Object.FindObjectsOfType<Camera>();
        public float fieldOfView { get; set; } = 60f;
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000f;
        public float depth { get; set; }
        public int cullingMask { get; set; } = -1;
        public Color backgroundColor { get; set; }
        public CameraClearFlags clearFlags { get; set; }
        public RenderTexture targetTexture { get; set; }
        public Rect rect { get; set; } = new Rect(0, 0, 1, 1);
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;
        public bool allowHDR { get; set; }
        public bool useOcclusionCulling { get; set; } = true;
        public DepthTextureMode depthTextureMode { get; set; }
        public int pixelWidth => Screen.width;
        public int pixelHeight => Screen.height;
        public void Render() { }
        public Vector3 WorldToScreenPoint(Vector3 p) => p;
        public Vector3 ScreenToWorldPoint(Vector3 p) => p;
        public Ray ScreenPointToRay(Vector3 p) => new Ray(transform.position, transform.forward);
    }
    public enum CameraClearFlags { Skybox = 1, SolidColor = 2, Depth = 3, Nothing = 4 }
    [Flags] public enum DepthTextureMode { None = 0, Depth = 1, DepthNormals = 2 }
    public class FlareLayer : Behaviour { }
    [Obsolete] public class GUILayer : Behaviour { }
    public class Skybox : Behaviour { public Material material { get; set; } }

    public enum LightType { Spot, Directional, Point }
    public enum LightShadows { None, Hard, Soft }
    public class Light : Behaviour
    {
        public Color color { get; set; } = Color.white;
        public float intensity { get; set; } = 1f;
        public float range { get; set; } = 10f;
        public float spotAngle { get; set; } = 30f;
        public float shadowStrength { get; set; } = 1f;
        public LightType type { get; set; } = LightType.Point;
        public LightShadows shadows { get; set; }
        public Flare flare { get; set; }
    }
    public class LensFlare : Behaviour { public float brightness { get; set; } = 1f; public Color color { get; set; } = Color.white; public Flare flare { get; set; } }

    public static class RenderSettings
    {
        public static Color ambientLight { get; set; }
        public static Color ambientSkyColor { get; set; }
        public static float ambientIntensity { get; set; } = 1f;
        public static bool fog { get; set; }
        public static Color fogColor { get; set; }
        public static float fogDensity { get; set; }
        public static float fogStartDistance { get; set; }
        public static float fogEndDistance { get; set; } = 300f;
        public static float flareFadeSpeed { get; set; } = 3f;
        public static float flareStrength { get; set; } = 1f;
        public static Material skybox { get; set; }
    }
    public static class QualitySettings
    {
        public static int vSyncCount { get; set; }
        public static AnisotropicFiltering anisotropicFiltering { get; set; }
        public static int antiAliasing { get; set; }
        public static float shadowDistance { get; set; } = 150f;
        public static float lodBias { get; set; } = 1f;
        public static int pixelLightCount { get; set; } = 4;
        public static int masterTextureLimit { get; set; }
        public static int level { get; private set; }
        public static int GetQualityLevel() => level;
        public static void SetQualityLevel(int index) => level = index;
        public static void SetQualityLevel(int index, bool applyExpensiveChanges) => level = index;
    }
    public enum AnisotropicFiltering { Disable, Enable, ForceEnable }
    public class Resolution { public int width; public int height; public int refreshRate = 60; }
    public static class Screen
    {
        public static int width { get; private set; } = 1280;
        public static int height { get; private set; } = 720;
        public static bool fullScreen { get; set; } = true;
        public static int sleepTimeout { get; set; }
        public static float dpi => 320f;
        public static ScreenOrientation orientation { get; set; } = ScreenOrientation.LandscapeLeft;
        public static Resolution currentResolution => new Resolution { width = width, height = height };
        public static void SetResolution(int w, int h, bool full) { width = w; height = h; fullScreen = full; }
        public static void SetResolution(int w, int h, bool full, int refreshRate) => SetResolution(w, h, full);
    }
    public enum ScreenOrientation { Portrait = 1, LandscapeLeft = 3, LandscapeRight = 4, AutoRotation = 5 }
    public static class SleepTimeout { public const int NeverSleep = -1; public const int SystemSetting = -2; }

    public static class Graphics
    {
        /// <summary>Copies the source's size onto the destination; nothing is drawn.</summary>
        public static void Blit(Texture source, RenderTexture dest) { if (dest != null && source != null) { dest.width = source.width; dest.height = source.height; } }
        public static void Blit(Texture source, RenderTexture dest, Material mat) => Blit(source, dest);
        public static void Blit(Texture source, RenderTexture dest, Material mat, int pass) => Blit(source, dest);
    }

    public static class Resources
    {
        public static Object Load(string path) => new Object { name = path };
        public static T Load<T>(string path) where T : Object => (T)Engine.Blank(typeof(T), path);
        public static AsyncOperation UnloadUnusedAssets() => new AsyncOperation { isDone = true };
    }

    // ---- physics -------------------------------------------------------------------------------
    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }
        public Rigidbody attachedRigidbody => GetComponentInParent<Rigidbody>();
        public PhysicMaterial material { get; set; }
        public Bounds bounds => new Bounds(transform.position, Vector3.one);
    }
    public class BoxCollider : Collider { public Vector3 size { get; set; } = Vector3.one; public Vector3 center { get; set; } }
    public class SphereCollider : Collider { public float radius { get; set; } = 0.5f; public Vector3 center { get; set; } }
    public class CapsuleCollider : Collider { public float radius { get; set; } = 0.5f; public float height { get; set; } = 2f; public Vector3 center { get; set; } }
    public class MeshCollider : Collider { public Mesh sharedMesh { get; set; } public bool convex { get; set; } }
    public struct WheelHit { public Vector3 point; public Collider collider; public float forwardSlip, sidewaysSlip; }
    public struct WheelFrictionCurve { public float extremumSlip, extremumValue, asymptoteSlip, asymptoteValue, stiffness; }
    public struct JointSpring { public float spring, damper, targetPosition; }
    public class WheelCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
        public float suspensionDistance { get; set; } = 0.3f;
        public JointSpring suspensionSpring { get; set; }
        public float mass { get; set; } = 20f;
        public float motorTorque { get; set; }
        public float brakeTorque { get; set; }
        public float steerAngle { get; set; }
        public float rpm { get; set; }
        public bool isGrounded { get; set; } = true;
        public WheelFrictionCurve forwardFriction { get; set; }
        public WheelFrictionCurve sidewaysFriction { get; set; }
        public bool GetGroundHit(out WheelHit hit) { hit = default; return isGrounded; }
        public void GetWorldPose(out Vector3 pos, out Quaternion quat) { pos = transform.position; quat = transform.rotation; }
    }
    public class CharacterController : Collider
    {
        public bool isGrounded { get; set; } = true;
        public Vector3 velocity { get; private set; }
        public CollisionFlags Move(Vector3 motion) { transform.position += motion; velocity = Time.deltaTime > 0 ? motion / Time.deltaTime : Vector3.zero; return CollisionFlags.None; }
        public bool SimpleMove(Vector3 speed) { Move(speed * Time.deltaTime); return true; }
    }
    [Flags] public enum CollisionFlags { None = 0, Sides = 1, Above = 2, Below = 4 }
    public enum RigidbodyInterpolation { None, Interpolate, Extrapolate }
    [Flags] public enum RigidbodyConstraints { None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8, FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64, FreezePosition = 14, FreezeRotation = 112, FreezeAll = 126 }
    public enum ForceMode { Force = 0, Acceleration = 5, Impulse = 1, VelocityChange = 2 }
    public class Rigidbody : Component
    {
        public float mass { get; set; } = 1f;
        public float drag { get; set; }
        public float angularDrag { get; set; } = 0.05f;
        public bool isKinematic { get; set; }
        public bool useGravity { get; set; } = true;
        public bool detectCollisions { get; set; } = true;
        public Vector3 velocity { get; set; }
        public Vector3 angularVelocity { get; set; }
        public Vector3 centerOfMass { get; set; }
        public RigidbodyInterpolation interpolation { get; set; }
        public RigidbodyConstraints constraints { get; set; }
        public float maxAngularVelocity { get; set; } = 7f;
        public Vector3 position { get => transform.position; set => transform.position = value; }
        public Quaternion rotation { get => transform.rotation; set => transform.rotation = value; }
        /// <summary>No world steps here: a force changes the velocity at once (impulse-like).</summary>
        public void AddForce(Vector3 force) => AddForce(force, ForceMode.Force);
        public void AddForce(Vector3 force, ForceMode mode) => velocity += mode == ForceMode.VelocityChange || mode == ForceMode.Acceleration ? force * (mode == ForceMode.Acceleration ? Time.fixedDeltaTime : 1f) : force / Math.Max(mass, 0.0001f) * (mode == ForceMode.Impulse ? 1f : Time.fixedDeltaTime);
        public void AddForce(float x, float y, float z) => AddForce(new Vector3(x, y, z));
        public void AddRelativeForce(Vector3 force) => AddForce(transform.TransformDirection(force));
        public void AddRelativeForce(Vector3 force, ForceMode mode) => AddForce(transform.TransformDirection(force), mode);
        public void AddTorque(Vector3 torque) { }
        public void AddTorque(Vector3 torque, ForceMode mode) { }
        public void AddRelativeTorque(Vector3 torque) { }
        public void AddForceAtPosition(Vector3 force, Vector3 position) => AddForce(force);
        public void AddExplosionForce(float force, Vector3 position, float radius) { }
        public void AddExplosionForce(float force, Vector3 position, float radius, float upwardsModifier) { }
        public void MovePosition(Vector3 p) => transform.position = p;
        public void MoveRotation(Quaternion q) => transform.rotation = q;
        public void Sleep() { velocity = Vector3.zero; angularVelocity = Vector3.zero; }
        public void WakeUp() { }
        public bool IsSleeping() => velocity == Vector3.zero;
    }
    public enum ConfigurableJointMotion { Locked, Limited, Free }
    public class Joint : Component { public Rigidbody connectedBody { get; set; } public float breakForce { get; set; } = float.PositiveInfinity; public float breakTorque { get; set; } = float.PositiveInfinity; }
    public class ConfigurableJoint : Joint
    {
        public ConfigurableJointMotion xMotion { get; set; }
        public ConfigurableJointMotion yMotion { get; set; }
        public ConfigurableJointMotion zMotion { get; set; }
        public ConfigurableJointMotion angularXMotion { get; set; }
        public ConfigurableJointMotion angularYMotion { get; set; }
        public ConfigurableJointMotion angularZMotion { get; set; }
    }
    public class HingeJoint : Joint { }
    public class FixedJoint : Joint { }

    public struct Bounds
    {
        public Vector3 center, size;
        public Bounds(Vector3 center, Vector3 size) { this.center = center; this.size = size; }
        public Vector3 extents => size * 0.5f;
    }
    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
        public Vector3 GetPoint(float d) => origin + direction * d;
    }
    public struct RaycastHit
    {
        public Vector3 point { get; set; }
        public Vector3 normal { get; set; }
        public float distance { get; set; }
        public Collider collider { get; set; }
        public Transform transform => collider != null ? collider.transform : null;
        public Rigidbody rigidbody => collider != null ? collider.attachedRigidbody : null;
    }
    public struct ContactPoint { public Vector3 point { get; set; } public Vector3 normal { get; set; } public Collider thisCollider { get; set; } public Collider otherCollider { get; set; } }
    /// <summary>What a collision message carries; the host fills it in.</summary>
    public class Collision
    {
        public Collider collider { get; set; }
        public GameObject gameObject => collider?.gameObject;
        public Transform transform => collider?.transform;
        public Rigidbody rigidbody => collider?.attachedRigidbody;
        public Vector3 relativeVelocity { get; set; }
        public Vector3 impulse { get; set; }
        public ContactPoint[] contacts { get; set; } = new ContactPoint[0];
        public int contactCount => contacts.Length;
        public ContactPoint GetContact(int index) => contacts[index];
    }
    public struct LayerMask
    {
        public int value { get; set; }
        public static implicit operator int(LayerMask m) => m.value;
        public static implicit operator LayerMask(int v) => new LayerMask { value = v };
        public static int NameToLayer(string name) => name == "Default" ? 0 : name == "Ignore Raycast" ? 2 : name == "UI" ? 5 : -1;
        public static int GetMask(params string[] names) => names.Select(NameToLayer).Where(l => l >= 0).Aggregate(0, (m, l) => m | 1 << l);
    }
    public enum QueryTriggerInteraction { UseGlobal, Ignore, Collide }
    /// <summary>No physics world here: raycasts hit nothing and overlaps find nothing.</summary>
    public static class Physics
    {
        public static Vector3 gravity { get; set; } = new Vector3(0, -9.81f, 0);
        public static bool Raycast(Vector3 origin, Vector3 direction) => false;
        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance) => false;
        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance, int layerMask) => false;
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit) { hit = default; return false; }
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance) { hit = default; return false; }
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance, int layerMask) { hit = default; return false; }
        public static bool Raycast(Ray ray, out RaycastHit hit) { hit = default; return false; }
        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance) { hit = default; return false; }
        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance, int layerMask) { hit = default; return false; }
        public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float maxDistance) => new RaycastHit[0];
        public static Collider[] OverlapSphere(Vector3 position, float radius) => new Collider[0];
        public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask) => new Collider[0];
        public static void IgnoreCollision(Collider a, Collider b) { }
        public static void IgnoreCollision(Collider a, Collider b, bool ignore) { }
        public static void IgnoreLayerCollision(int a, int b, bool ignore) { }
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
        public float spatialBlend { get; set; }
        public float panStereo { get; set; }
        public float minDistance { get; set; } = 1f;
        public float maxDistance { get; set; } = 500f;
        public float dopplerLevel { get; set; } = 1f;
        public int priority { get; set; } = 128;
        public Audio.AudioMixerGroup outputAudioMixerGroup { get; set; }
        public bool ignoreListenerPause { get; set; }
        public bool ignoreListenerVolume { get; set; }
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
        public float time { get => playing ? (Time.unscaledTime - startedAt) : 0f; set => startedAt = Time.unscaledTime - value; }
        /// <summary>Every clip played through any source, newest last (what a listener would hear).</summary>
        public static readonly List<AudioClip> Played = new List<AudioClip>();
        public void Play() { if (clipValue == null) return; playing = true; paused = false; startedAt = Time.unscaledTime; Played.Add(clipValue); }
        public void Play(ulong delay) => Play();
        public void PlayDelayed(float delay) => Play();
        public void PlayOneShot(AudioClip clip) { if (clip != null) Played.Add(clip); }
        public void PlayOneShot(AudioClip clip, float volumeScale) => PlayOneShot(clip);
        public void Stop() { playing = false; paused = false; }
        public void Pause() { paused = true; }
        public void UnPause() { paused = false; }
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { if (clip != null) Played.Add(clip); }
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) => PlayClipAtPoint(clip, position);
    }
    public class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1f;
        public static bool pause { get; set; }
    }
    public class AudioReverbZone : Behaviour { }
    public class AudioLowPassFilter : Behaviour { public float cutoffFrequency { get; set; } = 5000f; }

    // ---- animation -----------------------------------------------------------------------------
    public class AnimationState { public string name; public float speed = 1f; public float time; public float length = 1f; public bool enabled; public float normalizedTime; public WrapMode wrapMode; }
    public enum WrapMode { Default = 0, Once = 1, Loop = 2, PingPong = 4, ClampForever = 8 }
    public enum PlayMode { StopSameLayer = 0, StopAll = 4 }
    public class Animation : Behaviour, IEnumerable
    {
        readonly Dictionary<string, AnimationClip> clips = new Dictionary<string, AnimationClip>();
        public AnimationClip clip { get; set; }
        public bool playAutomatically { get; set; } = true;
        public WrapMode wrapMode { get; set; }
        public string Playing { get; private set; }
        public bool isPlaying => Playing != null;
        public AnimationState this[string name] => new AnimationState { name = name };
        public void AddClip(AnimationClip c, string name) => clips[name] = c;
        public AnimationClip GetClip(string name) => clips.TryGetValue(name, out var c) ? c : (clip != null && clip.name == name ? clip : null);
        public bool Play() { Playing = clip?.name ?? ""; return true; }
        public bool Play(string name) { Playing = name; return true; }
        public bool Play(PlayMode mode) => Play();
        public bool Play(string name, PlayMode mode) => Play(name);
        public void CrossFade(string name) => Play(name);
        public void CrossFade(string name, float fade) => Play(name);
        public void Stop() => Playing = null;
        public void Stop(string name) { if (Playing == name) Playing = null; }
        public bool IsPlaying(string name) => Playing == name;
        public IEnumerator GetEnumerator() => clips.Keys.Select(k => this[k]).GetEnumerator();
    }
    public class Animator : Behaviour
    {
        readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        public float speed { get; set; } = 1f;
        public bool applyRootMotion { get; set; }
        public string State { get; private set; }
        public void Play(string state) => State = state;
        public void Play(string state, int layer) => State = state;
        public void Play(string state, int layer, float normalizedTime) => State = state;
        public void CrossFade(string state, float t) => State = state;
        public void SetBool(string name, bool v) => parameters[name] = v;
        public bool GetBool(string name) => parameters.TryGetValue(name, out var v) && v is bool b && b;
        public void SetFloat(string name, float v) => parameters[name] = v;
        public float GetFloat(string name) => parameters.TryGetValue(name, out var v) && v is float f ? f : 0f;
        public void SetInteger(string name, int v) => parameters[name] = v;
        public int GetInteger(string name) => parameters.TryGetValue(name, out var v) && v is int i ? i : 0;
        public void SetTrigger(string name) => parameters[name] = true;
        public void ResetTrigger(string name) => parameters.Remove(name);
        public void Rebind() { }
    }

    // ---- particles -----------------------------------------------------------------------------
    [Obsolete] public class ParticleEmitter : Component
    {
        public bool emit { get; set; } = true;
        public bool enabled { get; set; } = true;
        public float minEmission { get; set; }
        public float maxEmission { get; set; }
        public float minSize { get; set; }
        public float maxSize { get; set; }
        public float minEnergy { get; set; }
        public float maxEnergy { get; set; }
        public Vector3 localVelocity { get; set; }
        public Vector3 worldVelocity { get; set; }
        public int particleCount => 0;
        public void Emit() { }
        public void Emit(int count) { }
        public void ClearParticles() { }
    }
    [Obsolete] public class EllipsoidParticleEmitter : ParticleEmitter { }
    [Obsolete] public class ParticleRenderer : Renderer { }
    [Obsolete] public class ParticleAnimator : Component { public bool autodestruct { get; set; } }
    public class ParticleSystem : Component
    {
        bool playing;
        public Color startColor { get; set; } = Color.white;
        public float startSize { get; set; } = 1f;
        public float startSpeed { get; set; } = 5f;
        public float startLifetime { get; set; } = 5f;
        public float emissionRate { get; set; } = 10f;
        public float playbackSpeed { get; set; } = 1f;
        public bool enableEmission { get; set; } = true;
        public bool loop { get; set; } = true;
        public bool isPlaying => playing;
        public bool isStopped => !playing;
        public int particleCount => 0;
        public EmissionModule emission => new EmissionModule(this);
        public MainModule main => new MainModule(this);
        public void Play() => playing = true;
        public void Play(bool withChildren) => playing = true;
        public void Stop() => playing = false;
        public void Stop(bool withChildren) => playing = false;
        public void Pause() => playing = false;
        public void Clear() { }
        public void Emit(int count) { }
        public struct EmissionModule
        {
            readonly ParticleSystem ps;
            internal EmissionModule(ParticleSystem ps) { this.ps = ps; }
            public bool enabled { get => ps.enableEmission; set => ps.enableEmission = value; }
            public float rateOverTimeMultiplier { get => ps.emissionRate; set => ps.emissionRate = value; }
        }
        public struct MainModule
        {
            readonly ParticleSystem ps;
            internal MainModule(ParticleSystem ps) { this.ps = ps; }
            public bool loop { get => ps.loop; set => ps.loop = value; }
            public float simulationSpeed { get => ps.playbackSpeed; set => ps.playbackSpeed = value; }
        }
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
        public T Get<T>(string field) => Nothing<T>();
        public T GetStatic<T>(string field) => Nothing<T>();
        public void Dispose() { }
        static T Nothing<T>() => typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject("java.lang.Object") : default;
        static string Describe(string method, object[] args) =>
            method + "(" + string.Join(", ", args.Select(a => a is Array arr ? "[" + string.Join(",", arr.Cast<object>()) + "]" : a)) + ")";
    }
    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
        public T CallStatic<T>(string method, params object[] args) => default;
        public void CallStatic(string method, params object[] args) { }
    }
    public static class Handheld { public static int VibrateCount { get; private set; } public static void Vibrate() => VibrateCount++; }
    public static class SystemInfo
    {
        public static string deviceModel => "stand-in";
        public static string deviceUniqueIdentifier => "stand-in";
        public static int systemMemorySize => 4096;
        public static int graphicsMemorySize => 1024;
        public static bool supportsImageEffects => true;
        public static bool supportsVibration => false;
    }
    public static class GUI
    {
        public static Color color { get; set; } = Color.white;
        public static int depth { get; set; }
        public static void Label(Rect position, string text) { }
        public static void Label(Rect position, string text, GUIStyle style) { }
        public static bool Button(Rect position, string text) => false;
        public static void DrawTexture(Rect position, Texture image) { }
        public static void Box(Rect position, string text) { }
    }
    public class GUILayoutOption { }
    public static class GUILayout
    {
        public static void BeginArea(Rect screenRect) { }
        public static void EndArea() { }
        public static void BeginHorizontal(params GUILayoutOption[] options) { }
        public static void EndHorizontal() { }
        public static void BeginVertical(params GUILayoutOption[] options) { }
        public static void EndVertical() { }
        /// <summary>The label of the button the host clicks: the next Button drawn with it answers true, once.</summary>
        public static string Clicked;
        public static bool Button(string text, params GUILayoutOption[] options) { if (text != Clicked) return false; Clicked = null; return true; }
        public static void Label(string text, params GUILayoutOption[] options) { }
        public static void Space(float pixels) { }
        public static GUILayoutOption MaxHeight(float h) => new GUILayoutOption();
        public static GUILayoutOption MaxWidth(float w) => new GUILayoutOption();
        public static GUILayoutOption Height(float h) => new GUILayoutOption();
        public static GUILayoutOption Width(float w) => new GUILayoutOption();
    }
    public class TerrainData : Object { }
    /// <summary>The ground, flat at height 0; the active terrain is the first enabled one in the scene.</summary>
    public class Terrain : Behaviour
    {
        public static Terrain activeTerrain => Object.FindObjectOfType<Terrain>();
        public float heightmapPixelError { get; set; } = 5f;
        public float basemapDistance { get; set; } = 1000f;
        public float detailObjectDistance { get; set; } = 80f;
        public float treeDistance { get; set; } = 5000f;
        public bool drawTreesAndFoliage { get; set; } = true;
        public TerrainData terrainData { get; set; }
        public float SampleHeight(Vector3 worldPosition) => 0f;
    }
    public class GUIStyle { public int fontSize; public Color normalTextColor; public GUIStyle() { } public GUIStyle(GUIStyle other) { } }
    public class GUIText : Behaviour { public string text { get; set; } = ""; }
    public class GUITexture : Behaviour { public Texture texture { get; set; } }
}

namespace UnityEngine.Rendering
{
    public enum ShadowCastingMode { Off, On, TwoSided, ShadowsOnly }
}

namespace UnityEngine.Audio
{
    public class AudioMixer : Object
    {
        readonly Dictionary<string, float> values = new Dictionary<string, float>();
        public bool SetFloat(string name, float value) { values[name] = value; return true; }
        public bool GetFloat(string name, out float value) => values.TryGetValue(name, out value);
    }
    public class AudioMixerGroup : Object { public AudioMixer audioMixer { get; set; } }
    public class AudioMixerSnapshot : Object { public void TransitionTo(float t) { } }
}
