/*
 * Plays the closing scene. The camera pans, then home, replay and rate pop in one after another
 * and, once the last lands, pulse in a ping-pong loop while stars and a sound play and the ad
 * manager shows an ad. home and replay load scenes 0 and 1, and rate calls the ad manager's rating
 * method.
 */
using UnityEngine;

public class s4_Final : MonoBehaviour {
	void Start () {
		iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x", 4.8f , "y", 0f ,"islocal", true, "time", 3f, "easetype", iTween.EaseType.linear,"oncomplete","shwBtns","oncompletetarget",gameObject));
	}

	void shwBtns(){
		iTween.ScaleTo(GameObject.Find("home"), iTween.Hash("x", 1f, "y",1f,"delay",0.1f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(GameObject.Find("replay"), iTween.Hash("x", 1f, "y",1f,"delay",0.3f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
		// Only this last tween calls Btns, so the pulsing loop and the effects start once.
		iTween.ScaleTo(GameObject.Find("rate"), iTween.Hash("x", 1f, "y",1f,"delay",0.5f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.easeOutElastic,"oncomplete","Btns","oncompletetarget",gameObject));
	}

	void Btns(){
		iTween.ScaleTo(GameObject.Find("home"), iTween.Hash("x", 1.05f, "y",0.95f,"delay",0.01f, "islocal", true, "time", 0.7f, "easetype", iTween.EaseType.easeOutElastic,"looptype",iTween.LoopType.pingPong));
		iTween.ScaleTo(GameObject.Find("rate"), iTween.Hash("x", 1.05f, "y",0.95f,"delay",0.03f, "islocal", true, "time", 0.7f, "easetype", iTween.EaseType.easeOutElastic,"looptype",iTween.LoopType.pingPong));
		iTween.ScaleTo(GameObject.Find("replay"), iTween.Hash("x", 1.05f, "y",0.95f,"delay",0.03f, "islocal", true, "time", 0.7f, "easetype", iTween.EaseType.easeOutElastic,"looptype",iTween.LoopType.pingPong));

		GameObject.Find ("finalstars").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("finalstars").GetComponent<AudioSource> ().Play ();
		TsAdsManager.ShowChartboost( );
	}

	void home () {
		Application.LoadLevel(0);
	}

	void replay () {
		Application.LoadLevel(1);
	}

	void rate () {
		TsAdsManager.RateUs();
	}

	void Update () {
		// Orientation is reapplied every frame.
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}
}
