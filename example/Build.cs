// Helpers the scene builders use to make the objects the scripts look up: blank placeholders with
// the components asked for, and no art.
using System;
using UnityEngine;
using UnityEngine.UI;

static class Build {

	/// <summary>
	/// The scene's camera, tagged MainCamera; orthographic size sets how much of the world shows.
	/// </summary>
	public static void View (float size = 5) {
		var camera = Thing ("Main Camera", 0, 0).With<Camera> ();
		camera.tag = "MainCamera";
		camera.transform.position = new Vector3 (0, 0, -10);
		camera.GetComponent<Camera> ().orthographicSize = size;
	}

	public static GameObject Thing (string name, float x, float y, GameObject parent = null) {
		var thing = new GameObject (name);
		if (parent != null) thing.transform.parent = parent.transform;
		thing.transform.localPosition = new Vector3 (x, y);
		return thing;
	}

	public static GameObject Sound (string name) {
		return Thing (name, 0, 0).With<AudioSource> ();
	}

	public static GameObject Effect (string name) {
		return Thing (name, 0, 0).With<ParticleSystem> ();
	}

	/// <summary>
	/// A sprite; hidden unless on.
	/// </summary>
	public static GameObject Sprite (string name, float x, float y, bool on = true, GameObject parent = null) {
		var thing = Thing (name, x, y, parent);
		thing.AddComponent<SpriteRenderer> ().enabled = on;
		return thing;
	}

	/// <summary>
	/// A UI button on the canvas (centre 0, 0; 900 x 600); click runs when it is let go.
	/// </summary>
	public static GameObject Click (string name, float x, float y, Action click) {
		return Hold (name, x, y, null, click);
	}

	/// <summary>
	/// A UI button that runs down when pressed and up when let go.
	/// </summary>
	public static GameObject Hold (string name, float x, float y, Action down, Action up) {
		var button = Thing (name, x, y).With<Image> ().With<Button> ();
		var wiring = button.AddComponent<Wiring> ();
		wiring.down = down;
		wiring.up = up;
		return button;
	}

	public static GameObject With<T> (this GameObject thing) where T : Component, new () {
		thing.AddComponent<T> ();
		return thing;
	}

	/// <summary>
	/// A box collider, switched on unless on is false.
	/// </summary>
	public static GameObject Box (this GameObject thing, bool on = true) {
		(thing.GetComponent<BoxCollider> () ?? thing.AddComponent<BoxCollider> ()).enabled = on;
		return thing;
	}

	/// <summary>
	/// Something the player drags about: Drag, and Colliderscript for its drop.
	/// </summary>
	public static GameObject Draggable (this GameObject thing) {
		return thing.With<Drag> ().With<Colliderscript> ();
	}

	public static GameObject Anim (this GameObject thing, bool on = true) {
		thing.AddComponent<Animator> ().enabled = on;
		return thing;
	}

	public static GameObject Tag (this GameObject thing, string tag) {
		thing.tag = tag;
		return thing;
	}

	public static GameObject Size (this GameObject thing, float x, float y = float.NaN) {
		thing.transform.localScale = new Vector3 (x, float.IsNaN (y) ? x : y, 1);
		return thing;
	}

	public static GameObject Off (this GameObject thing) {
		thing.SetActive (false);
		return thing;
	}
}
