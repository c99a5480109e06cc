// Stand-in for the Unity engine, which can't be had here (see README.md): camera, input, physics,
// renderers and animators, kept plain: colliders are spheres, and the camera looks along +z with a
// screen point (x, y) mapping to the ray from the camera's position moved by (x, y).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Camera : Component
    {
        /// <summary>The camera on the first object tagged MainCamera.</summary>
        public static Camera main
        {
            get { return Engine.objects.Where(o => o.tag == "MainCamera").Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c); }
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            return new Ray(transform.position + new Vector3(position.x, position.y, 0), Vector3.forward);
        }
    }

    public struct Ray
    {
        public Vector3 origin, direction;

        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
    }

    public struct RaycastHit
    {
        public Transform transform { get; internal set; }
    }

    public static class Physics
    {
        /// <summary>The nearest enabled collider that the ray (of unit direction) meets within maxDistance.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default;
            float nearest = maxDistance;
            foreach (Collider collider in Engine.EnabledColliders())
            {
                Vector3 toCentre = collider.transform.position - ray.origin;
                float along = Vector3.Dot(toCentre, ray.direction);
                float off = Vector3.Dot(toCentre, toCentre) - along * along;
                if (off > collider.radius * collider.radius) continue;
                float distance = along - (float)Math.Sqrt(collider.radius * collider.radius - off);
                if (distance < 0 || distance > nearest) continue;
                nearest = distance;
                hitInfo.transform = collider.transform;
            }
            return hitInfo.transform;
        }
    }

    public class Collider : Component
    {
        public bool enabled = true;
        public float radius = 25;

        internal bool Overlaps(Collider other)
        {
            Vector3 between = transform.position - other.transform.position;
            return Vector3.Dot(between, between) < (radius + other.radius) * (radius + other.radius);
        }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material { get; } = new Material();
    }

    public class Material
    {
        public Color color = Color.white;
    }

    public class Animator : Component
    {
        readonly Dictionary<string, object> parameters = new Dictionary<string, object>();

        public void SetInteger(string name, int value) { parameters[name] = value; }
        public int GetInteger(string name) { return parameters.TryGetValue(name, out object value) ? (int)value : 0; }
        public void SetBool(string name, bool value) { parameters[name] = value; }
        public bool GetBool(string name) { return parameters.TryGetValue(name, out object value) && (bool)value; }

        /// <summary>The parameters set so far, as name=value.</summary>
        public override string ToString() { return string.Join(" ", parameters.Select(p => p.Key + "=" + p.Value)); }
    }

    public enum TouchPhase { Began }

    public struct Touch
    {
        public TouchPhase phase { get; internal set; }
    }

    public static class Input
    {
        public static Vector3 mousePosition { get; internal set; }
        public static int touchCount { get; internal set; }

        public static Touch GetTouch(int index) { return new Touch { phase = TouchPhase.Began }; }
    }
}
