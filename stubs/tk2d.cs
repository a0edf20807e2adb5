// Stand-in for 2D Toolkit, written from the calls in src/: a sprite's colour and sorting order, and a
// button that sends its message to its target object on a touch, and its release message on a release,
// while it is enabled.
using UnityEngine;

public class tk2dSprite : Component {
	public Color color = new Color(1f, 1f, 1f, 1f);
	public int SortingOrder;
}

public class tk2dButton : MonoBehaviour {
	public GameObject targetObject;
	public string messageName, releaseMessage;
	public object messageValue;

	public void Press () { if (enabled) targetObject.SendMessage(messageName, messageValue); }
	public void Release () { if (enabled && releaseMessage != null) targetObject.SendMessage(releaseMessage); }
}
