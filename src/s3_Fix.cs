/*
 * Runs the scene as a chain of iTween animations whose oncomplete callbacks name the next method
 * on this object, so each step starts only when the previous tween ends. Three phases follow in
 * order. First the tool is dragged and dropped twice, with Tool counting the rounds. Next the two
 * tiles are dragged until the tiles object holds two children. After the truck, valve and pool
 * fill, the player steers a crane and hook that carry three frames onto targets, with frames
 * counting them. Update polls for the tile count and, while check is set, for the hooked frame
 * reaching its target; every object is looked up by name each time, so the scene must contain each
 * named object.
 */
using UnityEngine;
using System.Collections;
using System;

public class s3_Fix : MonoBehaviour {
	/// <summary>
	/// Amount taken off the cement's scale in Cement, which sets it to 0.4.
	/// </summary>
	float dec;
	/// <summary>
	/// Counts tool rounds. dragTool raises it before each round, so it is 1 or 2 while the tool is
	/// draggable and 3 once that phase ends. As a static it outlives scene loads, which is why
	/// Start resets it.
	/// </summary>
	public static int Tool;
	/// <summary>
	/// Latches once the tile condition in Update fires, so the truck tween is started a single
	/// time.
	/// </summary>
	bool checkTiles;
	/// <summary>
	/// Index of the current item and frame, 0 before the first; firstBtn raises it to 1, 2 or 3,
	/// and a value above 2 ends the crane phase.
	/// </summary>
	int frames;
	/// <summary>
	/// True from when a frame is hung on the hook until Update finds it within reach of its target.
	/// </summary>
	bool check;

	// Use this for initialization
	void Start () {
		dec = 0;
		Tool = 0;
		frames = 0;
		check = false;
		checkTiles = false;

		// Controls start disabled and the direction buttons half-transparent; later steps enable
		// each control when its phase begins.
		GameObject.Find ("valve").GetComponent<tk2dButton> ().enabled = false;
		// tool
		iTween.MoveTo(GameObject.Find("tool"), iTween.Hash("x", 0.94f, "y", -0.98f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.easeInOutBounce,"oncomplete","dragTool","oncompletetarget",gameObject));

		// Both flags start false; dragTool sets rect1 when the tool becomes draggable.
		GameManager.Instance.rect1 = false;
		GameManager.Instance.rect2 = false;

		for(int i = 1; i <= 3; i++){
			GameObject.Find ("item"+i).GetComponent<tk2dButton> ().enabled = false;
		}
		GameObject.Find ("right").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("left").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("up").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("down").GetComponent<tk2dButton> ().enabled = false;

		GameObject.Find ("right").GetComponent<tk2dSprite> ().color = new Color(1,1,1,0.5f);
		GameObject.Find ("left").GetComponent<tk2dSprite> ().color = new Color(1,1,1,0.5f);
		GameObject.Find ("up").GetComponent<tk2dSprite> ().color = new Color(1,1,1,0.5f);
		GameObject.Find ("down").GetComponent<tk2dSprite> ().color = new Color(1,1,1,0.5f);
	}

	 // DRAG TILES
	void dragTool(){
		// Called whenever the tool reaches its start position, first from Start and then after
		// each drop. Tool is raised before the test, so the third call (Tool 3) sends the tool
		// away, hides both arrows and, when that tween ends, makes the tiles draggable.
		Tool++;
		if (Tool > 2) {
			Debug.Log ("end");
			iTween.MoveTo(GameObject.Find("tool"), iTween.Hash("x", 0.87f, "y", -4.63f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.easeOutBack,"oncomplete","dragTiles","oncompletetarget",gameObject));
			GameObject.Find("arrw2").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
			GameObject.Find("arrw1").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		}else {
			// Scale is reset before the pulsing ScaleTo, so the ping-pong loop runs between 1,1
			// and 1.05,0.95.
			GameObject.Find("tool").transform.localScale = new Vector3(1 , 1, 1);
			GameObject.Find ("tool").AddComponent<s3_drag>();
			iTween.ScaleTo(GameObject.Find("tool"), iTween.Hash("x", 1.05f, "y", 0.95f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic,"loopType",iTween.LoopType.pingPong));
			GameManager.Instance.rect1 = true;
		}
	}

	public void Cement(){
		// Shrinks the cement by dec from its current x scale on both axes, so 1.0 becomes 0.6. The
		// piece for the current Tool round is scaled to 0.8.
		dec = 0.4f;
		iTween.ScaleTo(GameObject.Find("cmt"+Tool), iTween.Hash("x", 0.8f, "y", 0.8f, "time", 0.5f, "easetype", iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(GameObject.Find("cement"), iTween.Hash("x", GameObject.Find("cement").transform.localScale.x - dec, "y", GameObject.Find("cement").transform.localScale.x - dec, "time", 0.5f, "easetype", iTween.EaseType.linear , "oncomplete",string.Empty,"oncompletetarget",gameObject));
	}

	// FUNCTION DROP
	public void drop(){
		// Parks the current round's cement piece under s3_Fix, with one fixed slot per Tool value;
		// Tool values other than 1 and 2 skip the parking. The tool then returns after 0.4 s, and
		// completion calls dragTool, which starts the next round or ends the phase.
		if (Tool==1) {
			GameObject.Find("cmt"+Tool).transform.parent = GameObject.Find("s3_Fix").transform;
			GameObject.Find("cmt"+Tool).transform.localPosition = new Vector3 (9.05f, -2.08f);
		}
		if (Tool==2) {
			GameObject.Find("cmt"+Tool).transform.parent = GameObject.Find("s3_Fix").transform;
			GameObject.Find("cmt"+Tool).transform.localPosition = new Vector3 (9.05f, -2.62f);
		}
		iTween.MoveTo(GameObject.Find("tool"), iTween.Hash("x", 0.94f, "y", -0.98f, "delay",0.4f, "islocal", true, "time", 0.5f, "easetype", iTween.EaseType.linear,"oncomplete","dragTool","oncompletetarget",gameObject));
	}

	void rePosTool(){
		// Sends the tool to the same start position used by Start and drop, again finishing in
		// dragTool, so each call advances Tool.
		iTween.MoveTo(GameObject.Find("tool"), iTween.Hash("x", 0.94f, "y", -0.98f, "islocal", true, "time", 1f, "easetype", iTween.EaseType.easeInOutBounce,"oncomplete","dragTool","oncompletetarget",gameObject));
	}

	void dragTiles(){
		// Makes both tiles draggable; Update notices once both sit under the tiles object.
		for(int i = 1; i <= 2; i++){
			GameObject.Find ("tile"+i).AddComponent<s3_drag>();
			GameObject.Find ("tile"+i).AddComponent<ScaleBtnEffect>();
		}
	}

	// VALVE
	void pointer(){
		// Runs when the truck has arrived: shows the valve arrow, enables the valve and stops
		// tires 1 to 3 and the engine sound.
		GameObject.Find ("arrw3").GetComponent<tk2dSprite> ().color = new Color(1,1,1,1);
		GameObject.Find("valve").GetComponent<tk2dButton>().enabled = true;

		for(int i = 1; i <= 3; i++){
			iTween.Stop (GameObject.Find("tire"+i));
		}
		GameObject.Find ("trucksound").GetComponent<AudioSource>().Stop();
	}
	void valve(){
		// The valve is disabled at once so a second press can't restart the 3 s spin; its
		// completion starts the water.
		GameObject.Find("valve").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find ("arrw3").GetComponent<tk2dSprite> ().color = new Color(1,1,1,0);
		iTween.RotateTo(GameObject.Find("valve"), iTween.Hash("z", -1080f ,  "islocal", true, "time", 3f, "easetype", iTween.EaseType.linear,"oncomplete","waterInPool","oncompletetarget",gameObject));
	}
	void waterInPool(){
		GameObject.Find ("watersound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("water").GetComponent<ParticleSystem> ().Play ();
		// Filling runs as a coroutine so the alpha rises over time without blocking the frame.
		StartCoroutine (fillPool());
	}
	IEnumerator fillPool(){
		// After this wait the waterlayer alpha rises by 0.02 every 0.1 s until it reaches 1. From
		// 0 that is about 50 steps, roughly 5 s, and an alpha already at 1 skips the loop.
		yield return new WaitForSeconds(0.5f);
		while (GameObject.Find ("waterlayer").GetComponent<tk2dSprite> ().color.a <1) {
			GameObject.Find("waterlayer").GetComponent<tk2dSprite>().color = new Color (1, 1, 1, GameObject.Find ("waterlayer").GetComponent<tk2dSprite> ().color.a + 0.02f);
			yield return new WaitForSeconds(0.1f);
		}
		StopCoroutine (fillPool ());
		GameObject.Find ("water").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("watersound").GetComponent<AudioSource> ().Stop ();

		// let's go
		GameObject.Find ("shine").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("shine").GetComponent<AudioSource> ().Play ();
		// Random.Range with int bounds excludes the upper one, so one of voice1 to voice6 plays.
		GameObject.Find ("voice"+UnityEngine.Random.Range(1,7)).GetComponent<AudioSource> ().Play ();
		// The truck leaves over 4 s while its tires loop; completion pans the camera.
		iTween.MoveTo(GameObject.Find("truck"), iTween.Hash("x", -14f , "y", -0.76f ,"islocal", true, "time", 4f, "easetype", iTween.EaseType.linear,"oncomplete","camPos","oncompletetarget",gameObject));
		for(int i = 1; i <= 3; i++){
			iTween.RotateTo(GameObject.Find("tire"+i), iTween.Hash("z", 1080f , "islocal", true, "time", 3f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		}
	}

	void camPos(){
		// Pans the camera and stops tires 1 to 3; the dialog and items follow in the chain.
		iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x", -4.8f , "y", 0f ,"islocal", true, "time", 1.5f, "easetype", iTween.EaseType.linear,"oncomplete","dialogIn","oncompletetarget",gameObject));
		for(int i = 1; i <= 3; i++){
			iTween.Stop (GameObject.Find ("tire"+i));
		}
	}
	void dialogIn(){
		iTween.MoveTo(GameObject.Find("dialog"), iTween.Hash("x", -8.65f , "y", 0f ,"islocal", true, "time", 1f, "easetype", iTween.EaseType.easeInOutBack,"oncomplete","shwItems","oncompletetarget",gameObject));
	}
	void shwItems(){
		// Delays of 0.1, 0.3 and 0.5 s pop the items in one by one; only the last tween calls
		// firstBtn, so it runs once.
		iTween.ScaleTo(GameObject.Find("item1"), iTween.Hash("x", 1f, "y", 1f, "delay", 0.1f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBounce));
		iTween.ScaleTo(GameObject.Find("item2"), iTween.Hash("x", 1f, "y", 1f, "delay", 0.3f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBounce));
		iTween.ScaleTo(GameObject.Find("item3"), iTween.Hash("x", 1f, "y", 1f, "delay", 0.5f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBounce,"oncomplete","firstBtn","oncompletetarget",gameObject));
	}

	void firstBtn(){
		// Called once after the items appear and again from Update after each frame is placed.
		// With frames at 0, 1 or 2 it increments frames and enables only that item. The call after
		// the third frame (frames 3) disables and dims the controls and sends the dialog out,
		// leading to contOut.
		if (frames > 2) {
			Debug.Log ("end");
			GameObject.Find("right").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("left").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("up").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("down").GetComponent<tk2dButton>().enabled = false;

			GameObject.Find ("right").GetComponent<tk2dSprite> ().color = new Color(1,1,1,0.5f);
			GameObject.Find ("left").GetComponent<tk2dSprite> ().color = new Color(1,1,1,0.5f);
			GameObject.Find ("up").GetComponent<tk2dSprite> ().color = new Color(1,1,1,0.5f);
			GameObject.Find ("down").GetComponent<tk2dSprite> ().color = new Color(1,1,1,0.5f);

			iTween.MoveTo(GameObject.Find("dialog"), iTween.Hash("x", -11.07f , "y", 0f ,"islocal", true, "time", 1f, "easetype", iTween.EaseType.easeInOutBack,"oncomplete","contOut","oncompletetarget",gameObject));
		} else {
			frames++;
			Debug.Log (frames);
			GameObject.Find("item"+frames).GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("item"+frames).AddComponent<ScaleBtnEffect>();
		}
	}
	void Btns(int num){
		// Handles item num: it is disabled, its effects are removed and it is dimmed, and frame
		// num drops to the pick-up spot. The chain then brings in the controller and enables the
		// direction buttons. num is expected to equal frames, which stopHook1 and Update use.
		GameObject.Find("item"+num).GetComponent<tk2dButton>().enabled = false;
		Destroy (GameObject.Find("item"+num).GetComponent<ScaleBtnEffect>());
		iTween.Stop (GameObject.Find ("item" + num));
		GameObject.Find ("item" + num).GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0.5f);
		iTween.MoveTo(GameObject.Find("frame"+num), iTween.Hash("x", -1.81f , "y", -1.96f ,"islocal", true, "time", 1f, "easetype", iTween.EaseType.easeOutBounce,"oncomplete","contIn","oncompletetarget",gameObject));
	}
	void contIn(){
		iTween.MoveTo(GameObject.Find("controller"), iTween.Hash("x", -3.44f , "y", -2.17f ,"islocal", true, "time", 1f, "easetype", iTween.EaseType.easeOutBounce,"oncomplete","allBtns","oncompletetarget",gameObject));
	}

	void allBtns(){
		GameObject.Find("right").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("left").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("up").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("down").GetComponent<tk2dButton>().enabled = true;

		GameObject.Find ("right").GetComponent<tk2dSprite> ().color = new Color(1,1,1,1);
		GameObject.Find ("left").GetComponent<tk2dSprite> ().color = new Color(1,1,1,1);
		GameObject.Find ("up").GetComponent<tk2dSprite> ().color = new Color(1,1,1,1);
		GameObject.Find ("down").GetComponent<tk2dSprite> ().color = new Color(1,1,1,1);
	}

	 //BTN RIGHT
	void right () {
		// Resume comes before MoveTo so a crane paused by rightUp or leftUp moves again. It heads
		// for the right stop over 3 s while tires 4 and 5 spin.
		iTween.Resume (GameObject.Find ("crane"));
		iTween.MoveTo(GameObject.Find("crane"), iTween.Hash("x", -5.95f , "y", -1.16f ,"islocal", true, "time", 3f, "easetype", iTween.EaseType.linear,"oncomplete","stopCran1","oncompletetarget",gameObject));
		for(int i = 4; i <= 5; i++){
			iTween.Resume (GameObject.Find ("tire"+i));
			iTween.RotateTo(GameObject.Find("tire"+i), iTween.Hash("z", -1080f , "islocal", true, "time", 3f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		}
	}
	void stopCran1(){
		// At the right stop both crane and tires pause.
		iTween.Pause (GameObject.Find ("crane"));
		for(int i = 4; i <= 5; i++){
			iTween.Pause (GameObject.Find ("tire"+i));
		}
	}
	 //BTN RIGHT UP
	void rightUp(){
		// Pausing rather than stopping lets right or left resume the crane from where it is.
		iTween.Pause (GameObject.Find ("crane"));
		for(int i = 4; i <= 5; i++){
			iTween.Pause (GameObject.Find ("tire"+i));
		}
	}

	 // BTN LEFT
	void left () {
		// Same as right, but toward the left stop with the tires turning the other way.
		iTween.Resume (GameObject.Find ("crane"));
		iTween.MoveTo(GameObject.Find("crane"), iTween.Hash("x", -8.22f, "y", -1.16f ,"islocal", true, "time", 3f, "easetype", iTween.EaseType.linear,"oncomplete","stopCran2","oncompletetarget",gameObject));
		for(int i = 4; i <= 5; i++){
			iTween.Resume (GameObject.Find ("tire"+i));
			iTween.RotateTo(GameObject.Find("tire"+i), iTween.Hash("z", 1080f , "islocal", true, "time", 3f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		}
	}
	void stopCran2(){
		// At the left stop only the tires are paused, since the crane's tween has already
		// completed.
		for(int i = 4; i <= 5; i++){
			iTween.Pause (GameObject.Find ("tire"+i));
		}
	}
	 //BTN LEFT UP
	void leftUp(){
		iTween.Pause (GameObject.Find ("crane"));
		for(int i = 4; i <= 5; i++){
			iTween.Pause (GameObject.Find ("tire"+i));
		}
	}

	 // BTN DOWN
	void down () {
		// Lowers the hook over 1 s; reaching the bottom calls stopHook1.
		iTween.Resume (GameObject.Find ("hook"));
		iTween.MoveTo(GameObject.Find("hook"), iTween.Hash("x", 2.5f , "y", -2.09f ,"islocal", true, "time", 1f, "easetype", iTween.EaseType.linear,"oncomplete","stopHook1","oncompletetarget",gameObject));
	}
	void stopHook1(){
		// Hangs the current frame on the hook so it follows hook and crane. Setting check makes
		// Update test it against its target, assuming Btns already brought in frame frames.
		GameObject.Find ("frame"+frames).transform.parent = GameObject.Find ("hook").transform;
		GameObject.Find ("frame"+frames).transform.localPosition = new Vector3(0,-0.49f);
		check = true;
	}

	 // BTN DOWN UP
	void downUp() {
		iTween.Pause (GameObject.Find ("hook"));
	}

	 // BTN UP
	void up () {
		// Raises the hook to its top height, where stopHook2 pauses it.
		iTween.Resume (GameObject.Find ("hook"));
		iTween.MoveTo(GameObject.Find("hook"), iTween.Hash("x", 2.5f , "y", -0.14f ,"islocal", true, "time", 1f, "easetype", iTween.EaseType.linear,"oncomplete","stopHook2","oncompletetarget",gameObject));
	}
	void stopHook2(){
		iTween.Pause (GameObject.Find ("hook"));
	}
	 //BTN UP TOUCH END
	void upTouch () {
		iTween.Pause (GameObject.Find ("hook"));
	}

	void nextFrame(){
		// Re-enables and brightens the direction controls as allBtns does, then advances to the
		// next item through firstBtn.
		GameObject.Find("right").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("left").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("up").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("down").GetComponent<tk2dButton>().enabled = true;

		GameObject.Find ("right").GetComponent<tk2dSprite> ().color = new Color(1,1,1,1);
		GameObject.Find ("left").GetComponent<tk2dSprite> ().color = new Color(1,1,1,1);
		GameObject.Find ("up").GetComponent<tk2dSprite> ().color = new Color(1,1,1,1);
		GameObject.Find ("down").GetComponent<tk2dSprite> ().color = new Color(1,1,1,1);

		firstBtn ();
	}

	void contOut(){
		// End chain: the controller leaves, the crane drives off with sound and tires, and shwnext
		// shows the next button, stars and an ad.
		iTween.MoveTo(GameObject.Find("controller"), iTween.Hash("x", -3.44f , "y", -4.87f ,"islocal", true, "time", 1f, "easetype", iTween.EaseType.easeOutBounce,"oncomplete","craneOut","oncompletetarget",gameObject));
	}
	void craneOut(){
		GameObject.Find ("trucksound").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo(GameObject.Find("crane"), iTween.Hash("x", -14.36f, "y", -1.16f ,"islocal", true, "time", 3f, "easetype", iTween.EaseType.linear,"oncomplete","shwnext","oncompletetarget",gameObject));
		for(int i = 4; i <= 5; i++){
			iTween.Resume (GameObject.Find ("tire"+i));
			iTween.RotateTo(GameObject.Find("tire"+i), iTween.Hash("z", 1080f, "islocal", true, "time", 3f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		}
	}
	void shwnext(){
		GameObject.Find ("trucksound").GetComponent<AudioSource> ().Stop ();
		for(int i = 4; i <= 5; i++){
			iTween.Stop (GameObject.Find ("tire"+i));
		}
		iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", -1.22f , "y", -2.4f ,"islocal", true, "time", 1f, "easetype", iTween.EaseType.easeInOutBounce,"oncomplete",string.Empty,"oncompletetarget",gameObject));
		GameObject.Find ("finalstars").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("finalstars").GetComponent<AudioSource> ().Play ();
		TsAdsManager.ShowUnityAd ();
	}
	void next(){
		// Loads the scene at build index 4.
		Application.LoadLevel (4);
	}

	void trucksoundplay(){
		GameObject.Find ("trucksound").GetComponent<AudioSource> ().Play ();
	}

	void Update () {
		// Landscape orientation is reapplied every frame.
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		// Fires once when both tiles have been dropped under "tiles"; checkTiles stops the truck
		// from being started again on later frames.
		if (GameObject.Find ("tiles").transform.childCount == 2 && !checkTiles) {
			iTween.MoveTo(GameObject.Find("truck"), iTween.Hash("x", 0.36f , "y", -0.76f ,"delay", 0.4f, "islocal", true, "time", 4f, "easetype", iTween.EaseType.linear,"oncomplete","pointer","oncompletetarget",gameObject));
			Invoke ("trucksoundplay", 1f);

			for(int i = 1; i <= 3; i++){
				iTween.RotateTo(GameObject.Find("tire"+i), iTween.Hash("z", -1080f , "islocal", true, "time", 3f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
			}
			checkTiles = true;
		}

		if (check) {
			// The frame's world position must lie strictly within 2 units of frame<frames>a on
			// both axes. With the target at 4.5, -1 and the frame at 3, 0, the test passes because
			// 2.5 < 3 < 6.5 and -3 < 0 < 1.
			if (GameObject.Find ("frame" + frames).transform.position.x > GameObject.Find ("frame" + frames + "a").transform.position.x - 2) {
				if (GameObject.Find ("frame" + frames).transform.position.y > GameObject.Find ("frame" + frames + "a").transform.position.y - 2) {
					if (GameObject.Find ("frame" + frames).transform.position.x < GameObject.Find ("frame" + frames + "a").transform.position.x + 2) {
						if (GameObject.Find ("frame" + frames).transform.position.y < GameObject.Find ("frame" + frames + "a").transform.position.y + 2) {
							// sound
							GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
							// particle
							GameObject.Find ("shine1").GetComponent<ParticleSystem> ().Play ();
							GameObject.Find ("voice"+UnityEngine.Random.Range(1,7)).GetComponent<AudioSource> ().Play ();
							// looks 
							GameObject.Find ("frame" + frames).GetComponent<tk2dSprite> ().color = new Color(1,1,1,0);
							GameObject.Find ("frame" + frames+"a").GetComponent<tk2dSprite> ().color = new Color(1,1,1,1);
							// move crane
							GameObject.Find ("crane").transform.localPosition = new Vector3(-6.1f , -1.16f);
							firstBtn ();
							// Cleared after firstBtn has advanced frames, so the test fires once
							// per placed frame and stops until the next stopHook1.
							check = false;
						}
					}
				}
			}
		}
	}
}
