// Stand-in for the Unity engine (not rebuilt): the built-in components and 2D physics that the game's
// scripts use. Devices (sound, animation) print or store what they are asked to do.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>Orthographic: maps a screen pixel to a ray along +z.</summary>
    public class Camera : Component
    {
        public float orthographicSize = 5f;

        public Ray ScreenPointToRay(Vector3 position)
        {
            float halfWidth = orthographicSize * Screen.width / Screen.height;
            Vector3 c = transform.position;
            return new Ray(new Vector3(c.x + (position.x / Screen.width * 2f - 1f) * halfWidth,
                c.y + (position.y / Screen.height * 2f - 1f) * orthographicSize, c.z), new Vector3(0f, 0f, 1f));
        }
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

    public class SpriteRenderer : Component
    {
        public Color color = new Color(1f, 1f, 1f, 1f);
    }

    public class TextMesh : Component
    {
        public string text;
    }

    public class AudioSource : Component
    {
        public void Play()
        {
            Console.WriteLine("sound " + gameObject.name);
        }

        public void PlayDelayed(float delay)
        {
            // The delay is ignored and the sound plays at once in this stub, unlike Unity, which
            // starts it after delay seconds.
            Play();
        }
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
            bools.TryGetValue(name, out value);
            return value;
        }
    }

    /// <summary>Falls by 9.81 × gravityScale each second squared; no collision response.</summary>
    public class Rigidbody2D : Component
    {
        public float gravityScale = 1f;
        internal float fall;
    }

    /// <summary>A box of size around its object's position.</summary>
    public class Collider2D : Component
    {
        public Vector2 size = new Vector2(1f, 1f);
        public bool isTrigger;

        internal bool Holds(Vector2 point, Vector2 margin)
        {
            Vector3 p = transform.position;
            return Math.Abs(point.x - p.x) <= (size.x + margin.x) / 2f && Math.Abs(point.y - p.y) <= (size.y + margin.y) / 2f;
        }
    }

    public class Collision2D
    {
        public readonly GameObject gameObject;
        public readonly Transform transform;

        internal Collision2D(Collider2D other)
        {
            gameObject = other.gameObject;
            transform = other.transform;
        }
    }

    public struct LayerMask { }

    public struct RaycastHit2D
    {
        public Transform transform;
        public Vector2 point;

        public static implicit operator bool(RaycastHit2D hit)
        {
            return hit.transform != null;
        }
    }

    public static class Physics2D
    {
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
        {
            return Raycast(origin, direction, Mathf.Infinity, new LayerMask());
        }

        /// <summary>Hits the active collider whose box holds origin's x and y.</summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, LayerMask layerMask)
        {
            // This stub ignores direction, distance and layerMask and tests only the origin point,
            // unlike Unity, which casts along direction up to distance and filters by layer.
            Collider2D c = Host.Colliders().FirstOrDefault(k => k.gameObject.activeInHierarchy && k.Holds(origin, new Vector2()));
            return new RaycastHit2D { transform = c == null ? null : c.transform, point = origin };
        }
    }
}
