// Stand-in for the Unity engine (UnityEngine drawing, sound, physics shapes): cameras, canvases, sprites, meshes, audio, particles, colliders; they keep values and do nothing else.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TransparencySortMode { Default, Perspective, Orthographic }
    public enum RenderMode { ScreenSpaceOverlay, ScreenSpaceCamera, WorldSpace }

    public sealed class Camera : Behaviour
    {
        public float orthographicSize = 5f;
        public float aspect = 16f / 9f;
        public TransparencySortMode transparencySortMode;
        /// <summary>The active enabled scene camera tagged "MainCamera", else the first active enabled one.</summary>
        public static Camera main
        {
            get
            {
                Camera first = null;
                foreach (var c in FindObjectsOfType<Camera>())
                    if (c.enabled) { if (c.gameObject.tag == "MainCamera") return c; if (first == null) first = c; }
                // Unity gives null when no enabled camera is tagged MainCamera; this stub falls
                // back to the first enabled camera instead.
                return first;
            }
        }
    }

    public sealed class Canvas : Behaviour, IRequiresRect
    {
        public RenderMode renderMode;
        public Camera worldCamera;
        public float planeDistance = 100f;
        public int sortingOrder;
    }

    public class Texture : Object { }
    public sealed class Texture2D : Texture { }

    public sealed class Sprite : Object
    {
        public Rect textureRect = new Rect(0, 0, 100, 100);
    }

    public sealed class Material : Object
    {
        public int renderQueue = 2000;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        [SerializeField] Material m_Material;
        /// <summary>
        /// Gives the stored material itself, whereas Unity's material property hands each renderer
        /// its own copy of the shared material.
        /// </summary>
        public Material material { get { return m_Material ?? (m_Material = new Material()); } set { m_Material = value; } }
    }
    public sealed class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
        public Vector2 size = Vector2.one;
    }
    public sealed class MeshRenderer : Renderer { }

    public sealed class Mesh : Object
    {
        /// <summary>The meshes combined into this one (kept, not merged).</summary>
        public readonly List<CombineInstance> combined = new List<CombineInstance>();
        public void CombineMeshes(CombineInstance[] combine) { combined.AddRange(combine); }
    }
    public struct CombineInstance
    {
        public Mesh mesh;
        public Matrix4x4 transform;
    }
    public sealed class MeshFilter : Component
    {
        public Mesh sharedMesh;
        public Mesh mesh { get { return sharedMesh; } set { sharedMesh = value; } }
    }

    public sealed class AudioClip : Object
    {
        public float length = 1f;
    }
    public sealed class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public float volume = 1f;
        public bool isPlaying { get; private set; }
        /// <summary>
        /// isPlaying stays true until Stop, even past the end of a non-looping clip; in Unity it
        /// turns false when such a clip ends.
        /// </summary>
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
        public void PlayOneShot(AudioClip clip, float volumeScale = 1f) { }
    }

    public sealed class ParticleSystem : Component { }

    public class Collider2D : Behaviour { }
    public sealed class BoxCollider2D : Collider2D { }
    public sealed class PolygonCollider2D : Collider2D { }
}
