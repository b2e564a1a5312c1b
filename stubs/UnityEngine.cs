// Stands in for the Unity engine, which does not run here.
using System.Reflection;

namespace UnityEngine
{
	public record struct Vector3(float x, float y, float z)
	{
		public static Vector3 zero => new();
		public static Vector3 operator *(Vector3 v, float f) => new(v.x * f, v.y * f, v.z * f);
	}

	public record struct Color(float r, float g, float b, float a);

	public record struct Bounds(Vector3 center, Vector3 size);

	public record Mesh(Bounds vertexBounds)
	{
		public Bounds bounds = vertexBounds;
		public void RecalculateBounds() => bounds = vertexBounds;
	}

	public class Material
	{
		readonly Dictionary<string, Color> colors = new();
		public void SetColor(string name, Color value) => colors[name] = value;
		public Color GetColor(string name) => colors[name];
	}

	public static class RenderSettings { public static Color fogColor; }

	/// <summary>
	/// Application.isPlaying is a settable field in this stub, while in Unity it is read-only.
	/// </summary>
	public static class Application { public static bool isPlaying = true; }

	public static class Debug { public static void LogWarning(object message) => Console.WriteLine(message); }

	public class ExecuteInEditMode : Attribute { }

	public class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }

	public class GameObject(string name)
	{
		public string name = name;
		readonly List<Component> components = new();

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public void SendMessage(string methodName)
		{
			// Only non-public instance methods are found here, while Unity's SendMessage also
			// calls public ones.
			foreach (var behaviour in components.OfType<MonoBehaviour>().Where(b => b.enabled))
				behaviour.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(behaviour, null);
		}
	}

	public class Component
	{
		public GameObject gameObject;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component { public bool enabled = true; }

	public class Renderer : Component { public Material sharedMaterial; }

	public class SkinnedMeshRenderer : Renderer { public Mesh sharedMesh; }

	public class MeshFilter : Component
	{
		Mesh copy;
		public Mesh sharedMesh;
		public Mesh mesh => copy ??= sharedMesh = sharedMesh with { };
	}
}

namespace UnityEngine.UI { }

namespace UnityEngine.Advertisements { }
