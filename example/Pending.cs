// Scenes whose levels are not built yet: each holds only its camera.
using static Build;
public static partial class Scenes {
	static void Feed () { View (); }
}
