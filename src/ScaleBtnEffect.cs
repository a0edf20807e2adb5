using UnityEngine;

/// <summary>
/// The pulse on a button or piece that may be used now: the same scale wobble that s3_Fix gives the
/// tool. The scenes pause, resume and stop it through iTween on the object.
/// </summary>
public class ScaleBtnEffect : MonoBehaviour {
	void Start () {
		iTween.ScaleTo(gameObject, iTween.Hash("x", 1.05f, "y", 0.95f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic,"loopType",iTween.LoopType.pingPong));
	}
}
