using UnityEngine;

/// <summary>
/// A wood, brick or the structure follows the pointer; let go within 2 units of its place (fence for a
/// wood, bricks for the rest) it becomes that place's child, which s2_Dig.Update counts.
/// </summary>
public class s2_drag : MonoBehaviour {
	void OnMouseDrag () {
		transform.position = Camera.main.ScreenToWorldPoint(Input.mousePosition);
	}

	void OnMouseUp () {
		Transform place = GameObject.Find(gameObject.name.StartsWith("wood") ? "fence" : "bricks").transform;
		if (Vector3.Distance(transform.position, place.position) < 2f) {
			transform.parent = place;
			iTween.Stop(gameObject);
			Destroy(GetComponent<ScaleBtnEffect>());
			Destroy(this);
		}
	}
}
