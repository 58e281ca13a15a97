// Engine stand-in, not the game engine: the UI components and the scene manager the scripts use.
// What a button does when pressed is wired by the host (the example), not here.
namespace UnityEngine.UI {

	public class Image : Behaviour {
		public Color color { get; set; } = new Color (1, 1, 1, 1);
	}

	public class Button : Behaviour {
	}
}

namespace UnityEngine.SceneManagement {

	public static class SceneManager {
		/// <summary>
		/// Loads the scene registered under that name at the start of the next frame.
		/// </summary>
		public static void LoadScene (string sceneName) {
			Engine.pending = Engine.IndexOf (sceneName);
		}
	}
}
