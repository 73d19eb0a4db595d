// A stand-in for the Unity engine: layers, bodies, colliders and the other components the scripts
// use. No physics moves anything: the caller plays that part.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public struct LayerMask
    {
        public int value;

        public static implicit operator int(LayerMask mask) => mask.value;
        public static implicit operator LayerMask(int value) => new LayerMask { value = value };

        // The layers are the game's project settings, copied next to the program by the build.
        public static int NameToLayer(string layerName)
        {
            var lines = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "TagManager.asset"));
            int first = Array.FindIndex(lines, line => line.Trim() == "layers:") + 1;
            for (int i = first; first > 0 && i < lines.Length && lines[i].TrimStart().StartsWith("-"); i++)
            {
                if (lines[i].TrimStart().Substring(1).Trim() == layerName)
                    return i - first;
            }
            return -1;
        }
    }

    public static class Physics2D
    {
        /// <summary>
        /// Each collider counts as a point at its object's position, and the first match in scene
        /// order is returned, where Unity tests the collider's shape against the circle.
        /// </summary>
        public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask)
        {
            foreach (var gameObject in Engine.scene)
            {
                var collider = gameObject.GetComponent<Collider2D>();
                if (collider != null && gameObject.activeSelf && (layerMask & 1 << gameObject.layer) != 0
                    && (point - (Vector2)gameObject.transform.position).magnitude <= radius)
                    return collider;
            }
            return null;
        }
    }

    public class Collider2D : Component { }

    public class Collision2D
    {
        public Collision2D(GameObject touched) => gameObject = touched;

        public GameObject gameObject { get; }
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity { get; set; }
        public float gravityScale { get; set; } = 1;
    }

    public enum ForceMode { VelocityChange }

    public class Rigidbody : Component
    {
        public Vector3 velocity { get; set; }

        /// <summary>
        /// Velocity changes at once here, where Unity applies the force in the next physics step.
        /// </summary>
        public void AddForce(Vector3 force, ForceMode mode) => velocity += force;
    }

    public class Animator : Component
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out bool value) && value;
    }

    public class SpriteRenderer : Component
    {
        public Color color { get; set; }
    }

    public class Sprite : Object { }

    public class Camera : Component { }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }
}
