// Stand-in for the game engine's objects and components, not the engine: only the members that the
// scripts and the start call. A collider is a sphere; a camera sees a screen of 800 by 600 points.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // Only a GameObject can be cloned here; anything else throws InvalidCastException. Its
            // components are shallow copies that still reference the original's targets, while
            // Unity also clones single components and remaps references within the cloned
            // hierarchy.
            var source = (GameObject)original;
            var copy = new GameObject(source.name + "(Clone)") { tag = source.tag, activeSelf = source.activeSelf };
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (var c in source.components)
                copy.Add(c.Copy());
            Engine.objects.Add(copy);
            return copy;
        }

        /// <summary>
        /// Only GameObjects are accepted; a component throws InvalidCastException here, unlike
        /// Unity, which destroys just that component.
        /// </summary>
        public static void Destroy(Object obj) => Engine.doomed.Add((GameObject)obj);
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public bool activeSelf = true;
        public readonly Transform transform = new Transform();
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform.gameObject = this;
        }

        public Rigidbody rigidbody => GetComponent<Rigidbody>();
        public Renderer renderer => GetComponent<Renderer>();

        public T AddComponent<T>() where T : Component, new() => (T)Add(new T());

        internal Component Add(Component c)
        {
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public void SetActive(bool value)
        {
            activeSelf = value;
            if (!value)
                Engine.coroutines.RemoveAll(c => c.owner.gameObject == this);
        }

        public static GameObject Find(string name) => Engine.Active().FirstOrDefault(o => o.name == name);

        /// <summary>
        /// A method that no script has is skipped silently, unlike Unity, whose SendMessage logs an
        /// error by default when nothing receives it.
        /// </summary>
        public void SendMessage(string methodName) => Engine.Send(this, methodName, null);
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public Collider collider => gameObject.GetComponent<Collider>();
        public Camera camera => gameObject.GetComponent<Camera>();
        public GUITexture guiTexture => gameObject.GetComponent<GUITexture>();

        internal Component Copy() => (Component)MemberwiseClone();
    }

    public class MonoBehaviour : Component
    {
        public static void print(object message) => Console.WriteLine(message);

        public void StartCoroutine(IEnumerator routine)
        {
            var c = new Coroutine { owner = this, routine = routine };
            Engine.coroutines.Add(c);
            c.Step();
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;

        public Vector3 forward => TransformDirection(Vector3.forward);

        public Vector3 TransformDirection(Vector3 direction) => System.Numerics.Vector3.Transform(direction, rotation.q);

        public void LookAt(Transform target)
        {
            var d = System.Numerics.Vector3.Normalize(target.position - position);
            rotation.q = System.Numerics.Quaternion.CreateFromYawPitchRoll(MathF.Atan2(d.X, d.Z), -MathF.Asin(d.Y), 0);
        }

        public void Rotate(Vector3 eulerAngles, Space relativeTo = Space.Self)
        {
            var r = Quaternion.Euler(eulerAngles).q;
            rotation.q = relativeTo == Space.World ? r * rotation.q : rotation.q * r;
        }
    }

    public enum Space { World, Self }

    public class Collider : Component
    {
        public bool isTrigger;
        public float radius = 0.5f;
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
    }

    public class Texture : Object { }

    public class Material
    {
        public Texture mainTexture;
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class GUITexture : Component
    {
        public RectangleF pixelInset;

        public bool HitTest(Vector3 screenPosition) => pixelInset.Contains(screenPosition.x, screenPosition.y);
    }

    public class Camera : Component
    {
        public Ray ScreenPointToRay(Vector3 position)
        {
            float scale = MathF.Tan(MathF.PI / 6) / 300;  // a 60 degree field of view over 600 points
            var local = new Vector3((position.x - 400) * scale, (position.y - 300) * scale, 1);
            return new Ray(transform.position, System.Numerics.Vector3.Normalize(transform.TransformDirection(local)));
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

    public struct RaycastHit
    {
        public Transform transform;
    }

    public static class Physics
    {
        // The nearest collider whose sphere the ray meets in front of its origin.
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit();
            float nearest = float.MaxValue;
            foreach (var c in Engine.Active().Select(o => o.GetComponent<Collider>()).Where(c => c != null))
            {
                System.Numerics.Vector3 toCenter = c.transform.position - ray.origin;
                float along = System.Numerics.Vector3.Dot(toCenter, ray.direction);
                float miss = toCenter.LengthSquared() - along * along;
                float distance = along - MathF.Sqrt(c.radius * c.radius - miss);
                if (miss <= c.radius * c.radius && distance >= 0 && distance < nearest)
                {
                    nearest = distance;
                    hitInfo.transform = c.transform;
                }
            }
            return hitInfo.transform != null;
        }
    }
}
