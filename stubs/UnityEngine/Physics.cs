// Stand-in of the Unity engine for running these scripts outside Unity: box colliders, ray casts
// along the camera's view (+z) and an orthographic camera.
namespace UnityEngine
{
	public class Collider : Behaviour
	{
		/// <summary>Half the box's size on each axis; the box stands around the object's position.</summary>
		internal virtual Vector3 Half => Vector3.zero;

		internal bool Overlaps(Collider other)
		{
			Vector3 d = transform.position - other.transform.position, h = Half + other.Half;
			return Math.Abs(d.x) < h.x && Math.Abs(d.y) < h.y && Math.Abs(d.z) < h.z;
		}

		/// <summary>Where a ray along +z enters the box, as a distance from its origin.</summary>
		internal bool Hit(Ray ray, out float distance)
		{
			Vector3 c = transform.position, h = Half, o = ray.origin;
			distance = c.z - h.z - o.z;
			return Math.Abs(o.x - c.x) <= h.x && Math.Abs(o.y - c.y) <= h.y && c.z + h.z >= o.z;
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;

		/// <summary>The size times the object's scale.</summary>
		internal override Vector3 Half
		{
			get
			{
				Vector3 s = transform.localScale;
				return new Vector3(Math.Abs(size.x * s.x), Math.Abs(size.y * s.y), Math.Abs(size.z * s.z)) * 0.5f;
			}
		}
	}

	public static class Physics
	{
		/// <summary>The nearest enabled collider of an active object that the ray meets within maxDistance.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			float nearest = maxDistance;
			foreach (Collider collider in Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<Collider>())
			{
				if (collider.enabled && collider.Hit(ray, out float distance) && distance <= nearest)
				{
					nearest = distance;
					hitInfo.collider = collider;
				}
			}
			return hitInfo.collider != null;
		}
	}

	/// <summary>An orthographic camera looking along +z; orthographicSize is half the view's height.</summary>
	public class Camera : Behaviour
	{
		public bool orthographic = true;
		public float orthographicSize = 5;
		public int pixelWidth = 1920, pixelHeight = 1080;

		public static Camera main => Engine.objects.FirstOrDefault(o => o.tag == "MainCamera" && o.activeInHierarchy)?.GetComponent<Camera>();

		private float unitsPerPixel => 2 * orthographicSize / pixelHeight;

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Vector3 c = transform.position;
			return new Vector3(c.x + (position.x - pixelWidth / 2f) * unitsPerPixel, c.y + (position.y - pixelHeight / 2f) * unitsPerPixel, c.z + position.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 c = transform.position;
			return new Vector3((position.x - c.x) / unitsPerPixel + pixelWidth / 2f, (position.y - c.y) / unitsPerPixel + pixelHeight / 2f, position.z - c.z);
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray(ScreenToWorldPoint(new Vector3(position.x, position.y, 0)), new Vector3(0, 0, 1));
		}

		/// <summary>Whether a unit sprite of the object's scale lies at least partly inside the view.</summary>
		internal bool Sees(Transform target)
		{
			Vector3 d = target.position - transform.position, s = target.localScale;
			return Math.Abs(d.x) < Math.Abs(s.x) / 2 + pixelWidth * unitsPerPixel / 2 && Math.Abs(d.y) < Math.Abs(s.y) / 2 + orthographicSize;
		}
	}
}
