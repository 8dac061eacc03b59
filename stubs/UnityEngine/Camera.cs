// Stand-in for the Unity 3.5 engine (UnityEngine): Camera, an orthographic view looking along -z from its position.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float orthographicSize = 3.2f;

		// The active in-scene object tagged MainCamera that has a Camera.
		public static Camera main
		{
			get
			{
				foreach (GameObject go in Engine.objects)
				{
					if (go.tag != "MainCamera" || !go.Live) continue;
					Camera cam = go.GetComponent<Camera>();
					if (cam != null) return cam;
				}
				return null;
			}
		}

		float UnitsPerPixel { get { return orthographicSize * 2f / Screen.height; } }

		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 w = ScreenToWorldPoint(position);
			return new Ray(new Vector3(w.x, w.y, transform.position.z), new Vector3(0, 0, -1));
		}

		// z of the result = camera z - position.z (distance in front of the camera).
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Vector3 cam = transform.position;
			return new Vector3(
				cam.x + (position.x - Screen.width * 0.5f) * UnitsPerPixel,
				cam.y + (position.y - Screen.height * 0.5f) * UnitsPerPixel,
				cam.z - position.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 cam = transform.position;
			return new Vector3(
				(position.x - cam.x) / UnitsPerPixel + Screen.width * 0.5f,
				(position.y - cam.y) / UnitsPerPixel + Screen.height * 0.5f,
				cam.z - position.z);
		}
	}
}
