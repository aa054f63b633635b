// Stand-in for the Unity engine's built-in components and assets: rendering, sound, animation and physics, each doing what a run can see.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Texture : Object
    {
        public int width { get; protected set; }

        public int height { get; protected set; }
    }

    /// <summary>Keeps real pixels, row by row from the bottom left.</summary>
    public class Texture2D : Texture
    {
        Color32[] pixels;

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
            pixels = Enumerable.Repeat(new Color32(255, 255, 255, 255), width * height).ToArray();
        }

        public Color32[] GetPixels32() => (Color32[])pixels.Clone();

        public void SetPixels32(Color32[] colors) => pixels = (Color32[])colors.Clone();

        /// <summary>
        /// This stub ignores miplevel and always writes the base level, while Unity writes the
        /// level that is named.
        /// </summary>
        public void SetPixels(int x, int y, int blockWidth, int blockHeight, Color[] colors, int miplevel)
        {
            if (x < 0 || y < 0 || blockWidth < 0 || blockHeight < 0 || x + blockWidth > width || y + blockHeight > height)
                throw new ArgumentException("Texture rectangle is out of bounds");
            if (colors.Length < blockWidth * blockHeight) throw new ArgumentException("Array size must be at least width*height");
            for (int row = 0; row < blockHeight; row++)
                for (int col = 0; col < blockWidth; col++)
                {
                    Color c = colors[row * blockWidth + col];
                    pixels[(y + row) * width + x + col] = new Color32(Byte(c.r), Byte(c.g), Byte(c.b), Byte(c.a));
                }
        }

        static byte Byte(float f) => (byte)Math.Round(Mathf.Clamp(f, 0, 1) * 255);

        /// <summary>Uploads to the graphics card; nothing to do without one.</summary>
        public void Apply()
        {
        }
    }

    public class Sprite : Object
    {
    }

    public class Mesh : Object
    {
    }

    public class RenderTexture : Texture
    {
    }

    public class Material : Object
    {
        readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();

        public Texture GetTexture(string name) => textures.TryGetValue(name, out Texture t) ? t : null;

        public void SetTexture(string name, Texture value) => textures[name] = value;

        public Texture mainTexture { get => GetTexture("_MainTex"); set => SetTexture("_MainTex", value); }
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class AudioClip : Object
    {
    }

    /// <summary>Prints "sound OBJECT CLIP" for each sound it starts.</summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        public bool loop;

        /// <summary>
        /// This stays true until Stop is called, while in Unity it turns false once a non-looping
        /// clip ends.
        /// </summary>
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Console.WriteLine("sound " + name + " " + clip?.name);
        }

        public void Stop() => isPlaying = false;

        public void PlayOneShot(AudioClip clip) => Console.WriteLine("sound " + name + " " + clip?.name);

        /// <summary>
        /// volumeScale is ignored in this stub, while Unity scales the one-shot's volume by it.
        /// </summary>
        public void PlayOneShot(AudioClip clip, float volumeScale) => PlayOneShot(clip);
    }

    public struct AnimatorStateInfo
    {
        public int nameHash;
    }

    /// <summary>Prints "anim OBJECT NAME[=VALUE]" for each parameter set; its current state is the one last played.</summary>
    public class Animator : Behaviour
    {
        string state = "";

        public void Play(string stateName) => state = stateName;

        public void SetBool(string name, bool value) => Console.WriteLine("anim " + this.name + " " + name + "=" + value);

        public void SetTrigger(string name) => Console.WriteLine("anim " + this.name + " " + name);

        /// <summary>
        /// layerIndex is ignored in this stub, while Unity reports the state of the layer that is
        /// named.
        /// </summary>
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo { nameHash = StringToHash("Base." + state) };

        /// <summary>FNV-1a of the name: stable across runs.</summary>
        public static int StringToHash(string name)
        {
            uint hash = 2166136261;
            foreach (char c in name) hash = (hash ^ c) * 16777619;
            return (int)hash;
        }
    }

    public class Animation : Behaviour
    {
    }

    public enum ForceMode
    {
        Impulse = 1
    }

    /// <summary>Mass 1; nothing moves it, as the physics engine is not rebuilt.</summary>
    public class Rigidbody : Component
    {
        public bool isKinematic;
        public Vector3 velocity;

        /// <summary>
        /// This stub ignores both the mode and isKinematic, while Unity applies no force to a
        /// kinematic body.
        /// </summary>
        public void AddForce(Vector3 force, ForceMode mode) => velocity += force;
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class BoxCollider : Collider
    {
        public Vector3 size = new Vector3(1, 1, 1);
    }

    public class SphereCollider : Collider
    {
        public float radius = 0.5f;
    }

    public struct ContactPoint
    {
        public Vector3 point;
    }

    public class Collision
    {
        public Collider collider;
        public Vector3 relativeVelocity;
        public ContactPoint[] contacts;
    }

    public struct Ray
    {
        public Vector3 origin, direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction;
        }
    }

    public struct RaycastHit
    {
        public Collider collider;
        public Vector3 point;
        public Vector2 textureCoord;
    }

    public struct LayerMask
    {
        public int value;

        public static implicit operator int(LayerMask mask) => mask.value;

        public static implicit operator LayerMask(int value) => new LayerMask { value = value };
    }

    /// <summary>Looks along +z at the world's origin, one world unit to a screen pixel.</summary>
    public class Camera : Behaviour
    {
        public float fieldOfView = 60;

        public static Camera main => (Camera)PlayerLoop.Live(typeof(Camera)).FirstOrDefault(c => c.tag == "MainCamera");

        /// <summary>
        /// This stub's rays are all parallel to +z and fieldOfView is ignored, while Unity's
        /// perspective rays spread out from the camera position.
        /// </summary>
        public Ray ScreenPointToRay(Vector3 position) =>
            new Ray(new Vector3(position.x - Screen.width / 2f, position.y - Screen.height / 2f, transform.position.z), new Vector3(0, 0, 1));
    }

    public static class Physics
    {
        /// <summary>The nearest enabled box or sphere collider on a layer in the mask, along a ray parallel to z.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = new RaycastHit();
            float nearest = maxDistance;
            foreach (Collider c in PlayerLoop.Live(typeof(Collider)))
            {
                if (!c.enabled || (layerMask & (1 << c.gameObject.layer)) == 0) continue;
                Vector3 centre = c.transform.position;
                // ray.direction is ignored, so every ray is treated as running along +z.
                float dx = ray.origin.x - centre.x, dy = ray.origin.y - centre.y, z;
                Vector2 uv = new Vector2();
                if (c is BoxCollider box)
                {
                    if (Math.Abs(dx) > box.size.x / 2 || Math.Abs(dy) > box.size.y / 2) continue;
                    z = centre.z - box.size.z / 2;
                    // Unity fills textureCoord only for mesh colliders, while this stub gives box
                    // hits a 0 to 1 coordinate across the box face.
                    uv = new Vector2(dx / box.size.x + 0.5f, dy / box.size.y + 0.5f);
                }
                else if (c is SphereCollider sphere && dx * dx + dy * dy <= sphere.radius * sphere.radius)
                    z = centre.z - (float)Math.Sqrt(sphere.radius * sphere.radius - dx * dx - dy * dy);
                else continue;
                float distance = z - ray.origin.z;
                if (distance < 0 || distance >= nearest) continue;
                nearest = distance;
                hitInfo = new RaycastHit { collider = c, point = new Vector3(ray.origin.x, ray.origin.y, z), textureCoord = uv };
            }
            return hitInfo.collider != null;
        }
    }
}
