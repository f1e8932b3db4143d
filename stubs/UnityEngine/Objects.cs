// Stand-in of the Unity engine for running these scripts outside Unity: objects, components,
// transforms and the scripts' base class. Positions of children add their parent's position;
// rotation and the parent's scale are left out.
using System.Collections;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// A copy of a GameObject with its children and components, placed at position. References
		/// inside the copy point at the copy's own parts. Awake runs on it at once.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var map = new Dictionary<object, object>();
			// Only a GameObject can be copied in this stub, so any other original throws an
			// InvalidCastException, whereas Unity also copies a component with its object; the
			// rotation argument is ignored here, while Unity sets it on the copy.
			GameObject copy = ((GameObject)original).Copy(null, map);
			copy.name += "(Clone)";
			foreach (object part in map.Values)
			{
				if (part is Component component)
				{
					component.Remap(map);
				}
			}
			copy.transform.position = position;
			Engine.Wake(copy);
			return copy;
		}

		/// <summary>The components of type T on active objects, in scene order.</summary>
		public static T[] FindObjectsOfType<T>() where T : Object
		{
			return Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<T>().ToArray();
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		internal bool destroyed;
		private bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.objects.Add(this);
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}

		public bool activeSelf => active;
		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			active = value;
			Engine.Wake(this);
		}

		public T GetComponent<T>() where T : class
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			Engine.Wake(this);
			return component;
		}

		internal GameObject Copy(Transform parent, Dictionary<object, object> map)
		{
			var copy = new GameObject(name) { tag = tag, active = active };
			map[this] = copy;
			map[transform] = copy.transform;
			copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localScale = transform.localScale;
			foreach (Component component in components)
			{
				Component clone = component.Clone(copy);
				copy.components.Add(clone);
				map[component] = clone;
			}
			foreach (Transform child in transform.children)
			{
				child.gameObject.Copy(copy.transform, map);
			}
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		internal bool awoken, started;

		public T GetComponent<T>() where T : class
		{
			return gameObject.GetComponent<T>();
		}

		public bool CompareTag(string tag)
		{
			return gameObject.tag == tag;
		}

		internal Component Clone(GameObject owner)
		{
			var clone = (Component)MemberwiseClone();
			clone.gameObject = owner;
			clone.awoken = clone.started = false;
			return clone;
		}

		/// <summary>Points each field that names a part of the original at the same part of the copy.</summary>
		internal void Remap(Dictionary<object, object> map)
		{
			for (Type type = GetType(); type != typeof(Object); type = type.BaseType)
			{
				foreach (var field in type.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly))
				{
					object value = field.GetValue(this);
					// Only a field that holds a copied part itself is swapped, and MemberwiseClone
					// leaves lists and arrays shared with the original; Unity gives the copy its
					// own copies of serialized lists and arrays and points their entries at the
					// copy's parts.
					if (value != null && map.TryGetValue(value, out object part))
					{
						field.SetValue(this, part);
					}
				}
			}
		}
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		internal readonly List<Transform> children = new List<Transform>();
		private Transform parentTransform;

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		/// <summary>Setting a parent keeps the world position.</summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = world;
			}
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message)
		{
			Console.WriteLine(message);
		}

		/// <summary>
		/// Returns nothing here, unlike Unity, which returns a Coroutine handle.
		/// </summary>
		public void StartCoroutine(IEnumerator routine)
		{
			Engine.StartRoutine(this, routine);
		}

		public void StartCoroutine(string methodName)
		{
			StartCoroutine((IEnumerator)Engine.Call(this, methodName));
		}

		public void Invoke(string methodName, float time)
		{
			Engine.Schedule(gameObject, time, () => Engine.Call(this, methodName));
		}
	}

	public class WaitForSeconds
	{
		public readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class HideInInspector : Attribute
	{
	}
}
