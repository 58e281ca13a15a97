// Engine stand-in, not the game engine: the built-in components the scripts use. Nothing is drawn
// or heard: a sound or particle effect that starts prints one line instead.
namespace UnityEngine {

	public class SpriteRenderer : Behaviour {
		public int sortingOrder { get; set; }
	}

	public class Animator : Behaviour {
	}

	public class AudioSource : Behaviour {
		public bool isPlaying { get; private set; }

		public void Play () {
			isPlaying = true;
			Engine.Print ("sound: " + name);
		}

		public void Stop () {
			isPlaying = false;
		}
	}

	public class ParticleSystem : Component {
		public void Play () {
			Engine.Print ("effect: " + name);
		}

		public void Stop () {
		}
	}

	/// <summary>
	/// An orthographic camera: the screen (Screen.width x Screen.height pixels) shows
	/// 2 * orthographicSize world units high and aspect times that wide, centred on the camera.
	/// </summary>
	public class Camera : Behaviour {
		public float aspect { get; set; } = 1.5f;
		public float orthographicSize { get; set; } = 5;

		/// <summary>
		/// The first active camera tagged MainCamera.
		/// </summary>
		public static Camera main {
			get {
				foreach (var o in Engine.objects) {
					if (o.tag == "MainCamera" && o.activeInHierarchy && o.GetComponent<Camera> () != null) return o.GetComponent<Camera> ();
				}
				return null;
			}
		}

		/// <summary>
		/// z is the distance in front of the camera.
		/// </summary>
		public Vector3 ScreenToWorldPoint (Vector3 screen) {
			var at = transform.position;
			return new Vector3 (at.x + (screen.x / Screen.width * 2 - 1) * orthographicSize * aspect,
				at.y + (screen.y / Screen.height * 2 - 1) * orthographicSize, at.z + screen.z);
		}

		public Vector3 WorldToScreenPoint (Vector3 world) {
			var at = transform.position;
			return new Vector3 (((world.x - at.x) / (orthographicSize * aspect) + 1) / 2 * Screen.width,
				((world.y - at.y) / orthographicSize + 1) / 2 * Screen.height, world.z - at.z);
		}
	}

	public static class Screen {
		public static int width => 1200;
		public static int height => 800;
	}
}
