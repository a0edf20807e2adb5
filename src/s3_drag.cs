using UnityEngine;

/// <summary>
/// The tool or a tile follows the pointer. The tool takes cement at the cement while rect1 is set and
/// leaves its patch at the arrow of that patch while rect2 is set; a tile let go at tiles stays there.
/// </summary>
public class s3_drag : MonoBehaviour {
	void OnMouseDrag () {
		transform.position = Camera.main.ScreenToWorldPoint(Input.mousePosition);
	}

	void OnMouseUp () {
		if (gameObject.name != "tool") {
			if (Near("tiles")) {
				transform.parent = GameObject.Find("tiles").transform;
				iTween.Stop(gameObject);
				Destroy(GetComponent<ScaleBtnEffect>());
				Destroy(this);
			}
		} else if (GameManager.Instance.rect1 && Near("cement")) {
			GameManager.Instance.rect1 = false;
			GameManager.Instance.rect2 = true;
			GameObject.Find("s3_Fix").GetComponent<s3_Fix>().Cement();
		} else if (GameManager.Instance.rect2 && Near("arrw" + s3_Fix.Tool)) {
			GameManager.Instance.rect2 = false;
			GameObject.Find("s3_Fix").GetComponent<s3_Fix>().drop();
		}
	}

	bool Near (string place) {
		return Vector3.Distance(transform.position, GameObject.Find(place).transform.position) < 2f;
	}
}
