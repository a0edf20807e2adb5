// The host's part: loads a level (2 when not given) and plays the commands typed, one a line.
using System;
using UnityEngine;

/// <summary>
/// Turns typed commands into engine calls. Press and release go to a tk2dButton, and drag sends
/// OnMouseDown, ten OnMouseDrag steps and then OnMouseUp. Wait runs Engine.Frame, and show prints
/// one object's transform, alpha, parent and button state. Main builds the level and feeds each
/// line from standard input, while the tests call Command directly.
/// </summary>
public static class Program {
	public static void Main (string[] args) {
		Scenes.Load(args.Length > 0 ? int.Parse(args[0]) : 2);
		string line;
		while ((line = Console.ReadLine()) != null) Command(line);
	}

	/// <summary>wait SECONDS, press NAME, release NAME, drag NAME X Y, show NAME.</summary>
	public static void Command (string line) {
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length < 2) return;
		var target = GameObject.Find(words[1]);
		// An unknown name ends any command except wait, whose second word is a number of seconds
		// rather than a name.
		if (target == null && words[0] != "wait") return;
		switch (words[0]) {
		case "wait":
			// Seconds become whole frames, rounded, so wait 1.1 runs 55 frames of 0.02 s.
			for (int i = (int)Math.Round(float.Parse(words[1]) / Engine.Step); i > 0; i--) Engine.Frame();
			break;
		case "press":
			target.GetComponent<tk2dButton>()?.Press();
			break;
		case "release":
			target.GetComponent<tk2dButton>()?.Release();
			break;
		case "drag":
			var from = target.transform.position;
			var to = new Vector3(float.Parse(words[2]), float.Parse(words[3]));
			Input.mousePosition = from;
			target.SendMessage("OnMouseDown");
			// Ten even steps end exactly on the target and each is followed by a frame, so a drag
			// lasts 0.2 s of game time before OnMouseUp.
			for (int i = 1; i <= 10; i++) {
				Input.mousePosition = Vector3.Lerp(from, to, i / 10f);
				target.SendMessage("OnMouseDrag");
				Engine.Frame();
			}
			target.SendMessage("OnMouseUp");
			break;
		case "show":
			var t = target.transform;
			var button = target.GetComponent<tk2dButton>();
			Engine.Print($"{target.name} pos={t.position.x:0.00},{t.position.y:0.00} local={t.localPosition.x:0.00},{t.localPosition.y:0.00}"
				+ $" rot={t.localRotation.eulerAngles.z:0.00} scale={t.localScale.x:0.00},{t.localScale.y:0.00}"
				+ $" alpha={target.GetComponent<tk2dSprite>()?.color.a ?? 1f:0.00} parent={t.parent?.gameObject.name ?? "none"}"
				+ $" children={t.childCount} button={(button == null ? "none" : button.enabled ? "on" : "off")}");
			break;
		}
	}
}
