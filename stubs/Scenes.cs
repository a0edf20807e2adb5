// Stand-in for the engine scenes of levels 2, 3 and 4, which are not written: blank named objects with
// the components that the scripts fetch, parented as the scripts imply, and no art. Positions are
// chosen so that every step can be played.
using UnityEngine;

public static class Scenes {
	static GameObject script;

	/// <summary>Builds level 2, 3 or 4 anew; another level is not in this project.</summary>
	public static void Load (int level) {
		if (level < 2 || level > 4) return;
		Engine.Reset();
		if (level == 2) Dig();
		if (level == 3) Fix();
		if (level == 4) Final();
	}

	static GameObject Make (string name, float x = 0f, float y = 0f, string parent = null, float scale = 1f) {
		var g = new GameObject(name);
		if (parent != null) g.transform.parent = GameObject.Find(parent).transform;
		g.transform.localPosition = new Vector3(x, y);
		g.transform.localScale = new Vector3(scale, scale, 1f);
		return g;
	}

	static GameObject Sprite (string name, float x, float y, string parent = null, float scale = 1f, float alpha = 1f) {
		var g = Make(name, x, y, parent, scale);
		g.AddComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, alpha);
		return g;
	}

	static void Sound (string name) { Make(name).AddComponent<AudioSource>(); }

	static void Effect (string name) {
		var g = Make(name);
		g.AddComponent<AudioSource>();
		g.AddComponent<ParticleSystem>();
	}

	static void Button (string name, float x, float y, string parent, string message, string release = null, object value = null, float scale = 1f) {
		var button = Sprite(name, x, y, parent, scale).AddComponent<tk2dButton>();
		button.targetObject = script;
		button.messageName = message;
		button.releaseMessage = release;
		button.messageValue = value;
	}

	static void Script<T> () where T : MonoBehaviour, new() {
		script = Make(typeof(T).Name);
		script.AddComponent<T>();
	}

	/// <summary>The arrow buttons, and the effects and voices that levels 2 and 3 share.</summary>
	static void Controls (float x, float y) {
		Make("controller", x, y);
		Button("down", 0f, -0.6f, "controller", "down", "downUp");
		Button("right", 0.6f, 0f, "controller", "right", "rightUp");
		Button("left", -0.6f, 0f, "controller", "left", "leftUp");
		Button("up", 0f, 0.6f, "controller", "up", "upTouch");
		Make("tk2dCamera");
		Make("dialog", -8f, 6f);
		for (int i = 1; i <= 3; i++) Button("item" + i, 0f, 1.5f - i, "dialog", "Btns", null, i, 0f);
		Button("next", 0.6f, -5f, null, "next");
		Effect("shine");
		Effect("finalstars");
		Sound("trucksound");
		for (int i = 1; i <= 6; i++) Sound("voice" + i);
	}

	static void Dig () {
		Script<s2_Dig>();
		Controls(1.66f, -4.32f);
		Sprite("truck2", -6f, 0.35f);
		for (int i = 1; i <= 3; i++) Sprite("tire" + i, i - 2.5f, -0.6f, "truck2");
		Sprite("crane", -9f, -2.33f);
		for (int i = 4; i <= 5; i++) Sprite("tire" + i, i - 5f, -0.6f, "crane");
		Sprite("arm1", 0f, 0f);
		Sprite("arm2", 1f, 1f, "arm1");
		Sprite("bucket", 1f, -1f, "arm2");
		GameObject.Find("arm1").transform.localRotation = Quaternion.Euler(0f, 0f, 19.17f);
		GameObject.Find("arm2").transform.localRotation = Quaternion.Euler(0f, 0f, -69.71f);
		Sprite("hole", 2f, -2f, null, 0f);
		for (int i = 1; i <= 3; i++) Sprite("dust" + i, 2f, -1.5f, null, 0f);
		for (int i = 1; i <= 5; i++) Sprite("wood" + i, -4f, 6f);
		for (int i = 1; i <= 11; i++) Sprite("brick" + i, i * 0.4f - 6f, -3.2f, null, 0f);
		Sprite("structure", -4.67f, 6f);
		Make("fence", -4f, 1f);
		Make("bricks", -1f, 1f);
	}

	static void Fix () {
		Script<s3_Fix>();
		Controls(-3.44f, -4.87f);
		Button("valve", 3f, -1f, null, "valve");
		Sprite("tool", 0.94f, -6f);
		for (int i = 1; i <= 2; i++) Sprite("cmt" + i, 0f, 0f, "tool", 0f);
		Sprite("cement", -3f, -1f, null, 1.2f);
		Sprite("arrw1", 9.05f, -2.08f);
		Sprite("arrw2", 9.05f, -2.62f);
		Sprite("arrw3", 3f, 0f, null, 1f, 0f);
		Sound("watersound");
		Sound("click");
		Effect("water");
		Effect("shine1");
		Sprite("waterlayer", 6f, -2f, null, 1f, 0f);
		Sprite("truck", 14f, -0.76f);
		for (int i = 1; i <= 3; i++) Sprite("tire" + i, i - 2.5f, -0.6f, "truck");
		Sprite("crane", -6.1f, -1.16f);
		for (int i = 4; i <= 5; i++) Sprite("tire" + i, i - 5f, -0.6f, "crane");
		Make("hook", 2.5f, -0.14f, "crane");
		for (int i = 1; i <= 3; i++) Sprite("frame" + i, -1.81f, 6f);
		Sprite("frame1a", -6f, -1.3f, null, 1f, 0.5f);
		Sprite("frame2a", -3.6f, -1.3f, null, 1f, 0.5f);
		Sprite("frame3a", -2f, -1.3f, null, 1f, 0.5f);
		Make("tiles", 4f, 1f);
		for (int i = 1; i <= 2; i++) Sprite("tile" + i, i + 1f, -4f);
	}

	static void Final () {
		Script<s4_Final>();
		Make("tk2dCamera");
		Button("home", -2f, 0f, null, "home", null, null, 0f);
		Button("replay", 0f, 0f, null, "replay", null, null, 0f);
		Button("rate", 2f, 0f, null, "rate", null, null, 0f);
		Effect("finalstars");
	}
}
