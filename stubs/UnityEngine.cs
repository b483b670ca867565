// A plain stand-in for the Unity engine, which no registry serves: only what src/ and the example call.
global using Quaternion = System.Numerics.Quaternion;
using System;
using System.Collections.Generic;
using System.Linq;
using N = System.Numerics;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

		public static implicit operator N.Vector3(Vector3 v) => new N.Vector3(v.x, v.y, v.z);
	}

	public class Transform
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.Identity;
	}

	public class GameObject
	{
		// The loaded scene.
		public static List<Component> scene = new List<Component>();
		public string tag = "Untagged";
		public Transform transform = new Transform();

		public Component GetComponent(string type) => scene.Find(c => c.gameObject == this && c.GetType().Name == type);

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			scene.Add(component);
			return component;
		}
	}

	public class Component
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
	}

	public class MonoBehaviour : Component { }

	// A sphere of radius 0.5 about its object's position.
	public class Collider : Component { }

	public struct Ray
	{
		public N.Vector3 origin, direction;
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public class Camera : Component
	{
		/// <summary>
		/// Returns the first Camera in the scene list whatever its tag, unlike Unity, which returns
		/// the first enabled camera tagged MainCamera.
		/// </summary>
		public static Camera main => (Camera)GameObject.scene.Find(c => c is Camera);

		// 60 degree field of view on a 640 by 480 screen, 0 0 at its bottom left, looking along +z.
		public Ray ScreenPointToRay(Vector3 point)
		{
			float k = MathF.Tan(MathF.PI / 6) / 240;
			var look = N.Vector3.Transform(new N.Vector3((point.x - 320) * k, (point.y - 240) * k, 1), transform.rotation);
			return new Ray { origin = transform.position, direction = N.Vector3.Normalize(look) };
		}
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
		{
			hit = new RaycastHit();
			foreach (var collider in GameObject.scene.OfType<Collider>())
			{
				N.Vector3 toCentre = collider.transform.position - ray.origin;
				float along = N.Vector3.Dot(toCentre, ray.direction);
				float inside = 0.25f - toCentre.LengthSquared() + along * along;
				float distance = along - MathF.Sqrt(inside);
				if (inside >= 0 && distance >= 0 && distance <= maxDistance)
				{
					maxDistance = distance;
					hit.collider = collider;
				}
			}
			return hit.collider != null;
		}
	}

	public static class Input
	{
		public static Vector3 mousePosition;
		// Set by the player for the frame of a click.
		public static bool mouseDown;

		/// <summary>
		/// The button argument is ignored in this stub, so any button number reports the click,
		/// unlike Unity, which checks that button.
		/// </summary>
		public static bool GetMouseButtonDown(int button) => mouseDown;
	}

	public static class Time
	{
		public static float time, deltaTime;
	}

	public static class Mathf
	{
		public static float Pow(float f, float p) => (float)Math.Pow(f, p);
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = "";
	}
}
