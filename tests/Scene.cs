/*
 * Base of the level tests: the constructor collects every printed line and builds the level, and
 * the helpers read objects by name. Said matches text after a space, so sound voice also finds
 * sound voice3. Tests run one at a time because Engine state is static.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Loads a level and plays it with the commands a user types.</summary>
public abstract class Scene {
	readonly List<string> lines = new List<string>();

	protected Scene (int level) {
		Engine.Print = lines.Add;
		Scenes.Load(level);
	}

	protected void Do (params string[] commands) { foreach (var command in commands) Program.Command(command); }
	protected bool Said (string text) { return lines.Any(line => line.Contains(" " + text)); }
	protected static Transform Find (string name) { return GameObject.Find(name).transform; }
	protected static bool On (string name) { return GameObject.Find(name).GetComponent<tk2dButton>().enabled; }
	protected static float Alpha (string name) { return GameObject.Find(name).GetComponent<tk2dSprite>().color.a; }
	protected static bool Playing (string name) { return GameObject.Find(name).GetComponent<AudioSource>().isPlaying; }
}
