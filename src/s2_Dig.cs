/*
 * Plays a scripted dig-and-build scene as a chain of iTween animations, where each tween names the
 * next method of this object in its oncomplete. A truck drives in and a controller drops into
 * view. The down, right, left and up buttons are then unlocked one after another to swing the arms
 * and bucket, and each scoop grows the hole and carries a dust pile into the truck. After three
 * scoops the truck and crane drive off, the camera pans, and three item buttons unlock in turn.
 * fill counts scoops, Drags counts finished item animations, and the three bool flags make each
 * check in Update fire once.
 */
using UnityEngine;

public class s2_Dig : MonoBehaviour {
	
	/// <summary>
	/// Number of scoops done so far, 0 to 3; it is also the suffix that picks dust1, dust2 or
	/// dust3.
	/// </summary>
	int fill;
	/// <summary>
	/// Amount added to both hole scale axes on each scoop.
	/// </summary>
	float dec;
	/// <summary>
	/// One-shot latches for the three child-count checks in Update.
	/// </summary>
	bool woodCheck,bricksCheck,structureCheck;
	/// <summary>
	/// Counts calls to dragWoods, which tells it which group of pieces to make draggable.
	/// </summary>
	int Drags;
	
	void Start () {
		fill = 0;
		dec = 0f;
		woodCheck = false;
		Drags = 0;
		bricksCheck = false;
		structureCheck = false;
		// All four direction buttons start disabled and at half alpha; downBtnTrue unlocks only
		// down, and each later button is unlocked by the previous arm move finishing.
		GameObject.Find("left").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("right").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("up").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("down").GetComponent<tk2dButton>().enabled = false;
		
		GameObject.Find("right").GetComponent<tk2dSprite>().color=new Color(1f, 1f, 1f, 0.5f);
		GameObject.Find("left").GetComponent<tk2dSprite>().color=new Color(1f, 1f, 1f, 0.5f);
		GameObject.Find("up").GetComponent<tk2dSprite>().color=new Color(1f, 1f, 1f, 0.5f);
		GameObject.Find("down").GetComponent<tk2dSprite>().color=new Color(1f, 1f, 1f, 0.5f);
		
		// The truck's 4 s move ends by calling contIn. The tires use the same 4 s, spinning to
		// 1080 degrees (three turns) on a loop, so they keep turning until contIn pauses them.
		iTween.MoveTo(GameObject.Find("truck2"),iTween.Hash("x",6.38f,"y",0.35f,"islocal",true,"time",4f,"easetype",iTween.EaseType.linear,"oncomplete","contIn","oncompletetarget",this.gameObject));
		for(int i=1;i<=3;i++){
			iTween.RotateTo(GameObject.Find("tire"+i),iTween.Hash("z",1080f,"islocal",true,"time",4f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
			// Item buttons stay off until the dig is over; firstBtn and Update turn them on one at
			// a time.
			GameObject.Find("item"+i).GetComponent<tk2dButton>().enabled = false;
		}
		
		GameObject.Find("trucksound").GetComponent<AudioSource>().Play();
		
		TsAdsManager.InitializeAdmobInterstitial ();
	}
	
	/// <summary>
	/// Runs when the truck arrives. The looping tire tweens would spin forever, so they are paused
	/// here along with the truck sound.
	/// </summary>
	void contIn(){
		for(int i=1;i<=3;i++){
			iTween.Pause(GameObject.Find("tire"+i));
		}
		GameObject.Find("trucksound").GetComponent<AudioSource>().Stop();
		
		iTween.MoveTo(GameObject.Find("controller"),iTween.Hash("x",1.66f,"y",-2.12f,"islocal",true,"time",1f,"easetype",iTween.EaseType.easeInOutBounce,"oncomplete","downBtnTrue","oncompletetarget",this.gameObject));
	}
	
	void downBtnTrue(){
		GameObject.Find("shine").GetComponent<ParticleSystem>().Play();
		GameObject.Find("shine").GetComponent<AudioSource>().Play();
		// The integer Random.Range excludes the upper bound, so this picks voice1 to voice6.
		GameObject.Find("voice"+Random.Range(1,7)).GetComponent<AudioSource>().Play();
		GameObject.Find("down").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("down").GetComponent<tk2dSprite>().color=new Color(1f, 1f, 1f, 1f);
		GameObject.Find("down").AddComponent<ScaleBtnEffect>();
	}
	
	/// <summary>
	/// Hold-to-move: the arm turns only while the button is held. The release handler pauses the
	/// tween, and Resume continues one paused by an earlier release. Reaching z 0 calls leftBtn.
	/// </summary>
	void right(){
		iTween.Resume(GameObject.Find("arm2"));
		iTween.RotateTo(GameObject.Find("arm2"),iTween.Hash("z",0f,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","leftBtn","oncompletetarget",this.gameObject));
	}
	void rightUp(){
		iTween.Pause(GameObject.Find("arm2"));
	}
	void leftBtn(){
		GameObject.Find("right").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("right").GetComponent<tk2dSprite>().color=new Color(1f, 1f, 1f, 0.5f);
		
		GameObject.Find("left").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("left").GetComponent<tk2dSprite>().color=new Color(1f, 1f, 1f, 1f);
	}
	
	
	
	/// <summary>
	/// Pauses whatever tween runs on the down button itself while it is held, and downUp resumes
	/// it. rightBtn later stops it for good, so presses on later scoops find nothing to pause.
	/// </summary>
	void down(){
		iTween.Pause(GameObject.Find("down"));
		iTween.Resume(GameObject.Find("arm1"));
		iTween.RotateTo(GameObject.Find("arm1"),iTween.Hash("z",0f,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","rightBtn","oncompletetarget",this.gameObject));
	}
	void downUp(){
		iTween.Resume(GameObject.Find("down"));
		iTween.Pause(GameObject.Find("arm1"));
	}
	/// <summary>
	/// Hands control from down to right; leftBtn and upBtn pass it on the same way, so exactly one
	/// direction button is live at a time.
	/// </summary>
	void rightBtn(){
		iTween.Stop(GameObject.Find("down"));
		GameObject.Find("right").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("right").GetComponent<tk2dSprite>().color=new Color(1f, 1f, 1f, 1f);
		
		GameObject.Find("down").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("down").GetComponent<tk2dSprite>().color=new Color(1f, 1f, 1f, 0.5f);
	}
	
	
	void left(){
		iTween.Resume(GameObject.Find("arm2"));
		iTween.RotateTo(GameObject.Find("arm2"),iTween.Hash("z",-18f,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","upBtn","oncompletetarget",this.gameObject));
	}
	void leftUp(){
		iTween.Pause(GameObject.Find("arm2"));
	}
	void upBtn(){
		GameObject.Find("up").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("up").GetComponent<tk2dSprite>().color=new Color(1f, 1f, 1f, 1f);
		
		GameObject.Find("left").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("left").GetComponent<tk2dSprite>().color=new Color(1f, 1f, 1f, 0.5f);
	}
	
	
	
	/// <summary>
	/// Unlike the others, up is a single tap. It locks itself at once so the bucket tween cannot be
	/// restarted mid-swing, then fillIn runs after 0.4 s.
	/// </summary>
	void up(){
		GameObject.Find("up").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("up").GetComponent<tk2dSprite>().color=new Color(1f, 1f, 1f, 0.5f);
		iTween.RotateTo(GameObject.Find("bucket"),iTween.Hash("z",-23.05f,"islocal",true,"time",0.4f,"easetype",iTween.EaseType.linear,"oncomplete","fillIn","oncompletetarget",this.gameObject));
	}
	
	void upTouch(){
		
	}
	
	/// <summary>
	/// fill is incremented first so the first scoop uses dust1. The hole's scale is read at call
	/// time and grown by 0.334, so three scoops add about 1.0 in total, for example 1 to 1.334 to
	/// 1.668 to 2.002.
	/// </summary>
	void fillIn(){
		fill++;
		dec = 0.334f;
		iTween.ScaleTo(GameObject.Find("hole"),iTween.Hash("x",GameObject.Find("hole").transform.localScale.x+dec,"y",GameObject.Find("hole").transform.localScale.y+dec,"time",0.7f,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo(GameObject.Find("dust"+fill),iTween.Hash("x",1f,"y",1f,"delay",0.3f,"time",0.7f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","rePos","oncompletetarget",this.gameObject));
	}
	
	
	/// <summary>
	/// Starts the unload sequence: arm1 to 39 degrees, then dustDrop, which moves arm2 to 8.86,
	/// then dustInTruck.
	/// </summary>
	void rePos(){
		
		GameObject.Find("up").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("up").GetComponent<tk2dSprite>().color=new Color(1f, 1f, 1f, 0.5f);
		
		iTween.RotateTo(GameObject.Find("arm1"),iTween.Hash("z",39f,"islocal",true,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","dustDrop","oncompletetarget",this.gameObject));
	}
	
	void dustDrop(){
		iTween.RotateTo(GameObject.Find("arm2"),iTween.Hash("z",8.86f,"islocal",true,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","dustInTruck","oncompletetarget",this.gameObject));
		
	}
	
	/// <summary>
	/// Parenting the dust to truck2 makes the later move to (-0.86, 0.51) relative to the truck and
	/// makes the pile ride along when truckOut drives the truck away.
	/// </summary>
	void dustInTruck(){
		GameObject.Find("dust"+fill).transform.parent = GameObject.Find("truck2").transform;
		GameObject.Find("dust"+fill).transform.localRotation = Quaternion.Euler(0f,0f,-60f);
		GameObject.Find("dust"+fill).GetComponent<tk2dSprite>().SortingOrder = 3;
		iTween.MoveTo(GameObject.Find("dust"+fill),iTween.Hash("x",-0.86f,"y",0.51f,"islocal",true,"time",0.7f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","rePosArms","oncompletetarget",this.gameObject));
	}
	
	/// <summary>
	/// Returns arm1 and then arm2 to their resting angles before resetPos decides what comes next.
	/// </summary>
	void rePosArms(){
		GameObject.Find("shine").GetComponent<ParticleSystem>().Play();
		GameObject.Find("shine").GetComponent<AudioSource>().Play();
		iTween.RotateTo(GameObject.Find("arm1"),iTween.Hash("z",19.17f,"islocal",true,"time",0.7f,"easetype",iTween.EaseType.linear,"oncomplete","reposArm2","oncompletetarget",this.gameObject));
	}
	void reposArm2(){
		iTween.RotateTo(GameObject.Find("arm2"),iTween.Hash("z",-69.71f,"islocal",true,"time",0.7f,"easetype",iTween.EaseType.linear,"oncomplete","resetPos","oncompletetarget",this.gameObject));
	}
	
	/// <summary>
	/// fill above 2 means the third scoop is done, so the controller slides away and the exit
	/// sequence starts. Otherwise the bucket is straightened and down is re-enabled, which restarts
	/// the down, right, left, up cycle for the next scoop.
	/// </summary>
	void resetPos(){
		if(fill>2){
			GameObject.Find("down").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("down").GetComponent<tk2dSprite>().color=new Color(1f, 1f, 1f, 0.5f);
			iTween.MoveTo(GameObject.Find("controller"),iTween.Hash("x",1.66f,"y",-4.32f,"islocal",true,"time",1f,"easetype",iTween.EaseType.easeOutBack,"oncomplete","truckOut","oncompletetarget",this.gameObject));
		}
		else{
			GameObject.Find("bucket").transform.localRotation = Quaternion.Euler(0f,0f,0f);
			
			GameObject.Find("down").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("down").GetComponent<tk2dSprite>().color=new Color(1f, 1f, 1f, 1f);
		}
		
		
	}
	
	/// <summary>
	/// The tires get a new looping tween toward -1080, the opposite sign of the arrival spin.
	/// craneOut pauses them when the 4 s move ends.
	/// </summary>
	void truckOut(){
		iTween.MoveTo(GameObject.Find("truck2"),iTween.Hash("x",12.45f,"y",0.35f,"islocal",true,"time",4f,"easetype",iTween.EaseType.linear,"oncomplete","craneOut","oncompletetarget",this.gameObject));
		for(int i=1;i<=3;i++){
			iTween.RotateTo(GameObject.Find("tire"+i),iTween.Hash("z",-1080f,"islocal",true,"time",4f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		}
		GameObject.Find("trucksound").GetComponent<AudioSource>().Play();
	}
	
	/// <summary>
	/// Tires 4 and 5 spin with the crane for its 4 s move and are paused in camMoves.
	/// </summary>
	void craneOut(){
		GameObject.Find("trucksound").GetComponent<AudioSource>().Stop();
		for(int i=1;i<=3;i++){
			iTween.Pause(GameObject.Find("tire"+i));
		}
		iTween.MoveTo(GameObject.Find("crane"),iTween.Hash("x",-14f,"y",-2.33f,"islocal",true,"time",4f,"easetype",iTween.EaseType.linear,"oncomplete","camMoves","oncompletetarget",this.gameObject));
		for(int i=4;i<=5;i++){
			iTween.RotateTo(GameObject.Find("tire"+i),iTween.Hash("z",1080f,"islocal",true,"time",4f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		}
	}
	void camMoves(){
		for(int i=4;i<=5;i++){
			iTween.Pause(GameObject.Find("tire"+i));
		}
		iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",-3.1f,"y",0f,"islocal",true,"time",1.5f,"easetype",iTween.EaseType.linear,"oncomplete","shwDialog","oncompletetarget",this.gameObject));	
	}
	
	void shwDialog(){
		iTween.MoveTo(GameObject.Find("dialog"),iTween.Hash("x",-6.98f,"y",-0.41f,"islocal",true,"time",1f,"easetype",iTween.EaseType.easeInOutBack,"oncomplete","shwItems","oncompletetarget",this.gameObject));
	}
	
	/// <summary>
	/// Items pop in with delays of 0.1, 0.4 and 0.7 s. Only the last carries the callback, so
	/// firstBtn runs after all three have appeared.
	/// </summary>
	void shwItems(){
		iTween.ScaleTo(GameObject.Find("item1"),iTween.Hash("x",1f,"y",1f,"delay",0.1f,"time",0.7f,"easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(GameObject.Find("item2"),iTween.Hash("x",1f,"y",1f,"delay",0.4f,"time",0.7f,"easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(GameObject.Find("item3"),iTween.Hash("x",1f,"y",1f,"delay",0.7f,"time",0.7f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","firstBtn","oncompletetarget",this.gameObject));
	}
	
	/// <summary>
	/// Only item1 is unlocked here; item2 and item3 wait for the checks in Update.
	/// </summary>
	void firstBtn(){
		GameObject.Find("item1").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("item1").AddComponent<ScaleBtnEffect>();
	}
	
	/// <summary>
	/// Handler for item number num, 1 to 3. It locks and dims its own button, then plays that
	/// item's pieces. The last tween of each group calls dragWoods.
	/// </summary>
	void Btns(int num){
		GameObject.Find("item"+num).GetComponent<tk2dButton>().enabled = false;
		Destroy(GameObject.Find("item"+num).GetComponent<ScaleBtnEffect>());
		iTween.Stop(GameObject.Find("item"+num));
		GameObject.Find("item"+num).GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.5f);
		if(num==1){
			// The five woods slide in 0.3 s apart; wood5's completion, after 1.3 s delay plus 0.7
			// s, calls dragWoods.
			iTween.MoveTo(GameObject.Find("wood1"),iTween.Hash("x",-4.9f,"y",-2.22f,"delay",0.1f,"time",0.7f,"easetype",iTween.EaseType.easeOutElastic));
			iTween.MoveTo(GameObject.Find("wood2"),iTween.Hash("x",-4.16f,"y",-2.22f,"delay",0.4f,"time",0.7f,"easetype",iTween.EaseType.easeOutElastic));
			iTween.MoveTo(GameObject.Find("wood3"),iTween.Hash("x",-3.42f,"y",-2.22f,"delay",0.7f,"time",0.7f,"easetype",iTween.EaseType.easeOutElastic));
			iTween.MoveTo(GameObject.Find("wood4"),iTween.Hash("x",-2.62f,"y",-2.22f,"delay",1f,"time",0.7f,"easetype",iTween.EaseType.easeOutElastic));
			iTween.MoveTo(GameObject.Find("wood5"),iTween.Hash("x",-1.71f,"y",-2.22f,"delay",1.3f,"time",0.7f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","dragWoods","oncompletetarget",this.gameObject));
		}
		if(num==2){
			// The eleven bricks grow in 0.2 s apart; brick11 finishes last and calls dragWoods.
			iTween.ScaleTo(GameObject.Find("brick1"),iTween.Hash("x",1f,"y",1f,"delay",0.1f,"time",0.7f,"easetype",iTween.EaseType.easeOutElastic));
			iTween.ScaleTo(GameObject.Find("brick2"),iTween.Hash("x",1f,"y",1f,"delay",0.3f,"time",0.7f,"easetype",iTween.EaseType.easeOutElastic));
			iTween.ScaleTo(GameObject.Find("brick3"),iTween.Hash("x",1f,"y",1f,"delay",0.5f,"time",0.7f,"easetype",iTween.EaseType.easeOutElastic));
			iTween.ScaleTo(GameObject.Find("brick4"),iTween.Hash("x",1f,"y",1f,"delay",0.7f,"time",0.7f,"easetype",iTween.EaseType.easeOutElastic));
			iTween.ScaleTo(GameObject.Find("brick5"),iTween.Hash("x",1f,"y",1f,"delay",0.9f,"time",0.7f,"easetype",iTween.EaseType.easeOutElastic));
			iTween.ScaleTo(GameObject.Find("brick6"),iTween.Hash("x",1f,"y",1f,"delay",1.1f,"time",0.7f,"easetype",iTween.EaseType.easeOutElastic));
			iTween.ScaleTo(GameObject.Find("brick7"),iTween.Hash("x",1f,"y",1f,"delay",1.3f,"time",0.7f,"easetype",iTween.EaseType.easeOutElastic));
			iTween.ScaleTo(GameObject.Find("brick8"),iTween.Hash("x",1f,"y",1f,"delay",1.5f,"time",0.7f,"easetype",iTween.EaseType.easeOutElastic));
			iTween.ScaleTo(GameObject.Find("brick9"),iTween.Hash("x",1f,"y",1f,"delay",1.7f,"time",0.7f,"easetype",iTween.EaseType.easeOutElastic));
			iTween.ScaleTo(GameObject.Find("brick10"),iTween.Hash("x",1f,"y",1f,"delay",1.9f,"time",0.7f,"easetype",iTween.EaseType.easeOutElastic));
			iTween.ScaleTo(GameObject.Find("brick11"),iTween.Hash("x",1f,"y",1f,"delay",2.1f,"time",0.7f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","dragWoods","oncompletetarget",this.gameObject));
			
		}
		if(num==3){
			iTween.MoveTo(GameObject.Find("structure"),iTween.Hash("x",-4.67f,"y",0.56f,"islocal",true,"time",1f,"easetype",iTween.EaseType.easeOutBounce,"oncomplete","dragWoods","oncompletetarget",this.gameObject));
			
		}
	}
	
	
	/// <summary>
	/// Drags only says how many groups have finished, not which one. Mapping 1 to woods, 2 to
	/// bricks and 3 to structure holds only because the items unlock in order 1, 2, 3.
	/// </summary>
	void dragWoods(){
		Drags++;
		if(Drags==1){
			for(int i=1;i<=5;i++){
				GameObject.Find("wood"+i).AddComponent<s2_drag>();
				GameObject.Find("wood"+i).AddComponent<ScaleBtnEffect>();
			}
		}
		if(Drags==2){
			for(int i=1;i<=11;i++){
				GameObject.Find("brick"+i).AddComponent<s2_drag>();
				GameObject.Find("brick"+i).AddComponent<ScaleBtnEffect>();
			}
		}
		if(Drags==3){
			GameObject.Find("structure").AddComponent<s2_drag>();
			GameObject.Find("structure").AddComponent<ScaleBtnEffect>();
		}
	}
	/// <summary>
	/// Loads the scene at build index 3.
	/// </summary>
	void next(){
		Application.LoadLevel(3);
	}
	
	/// <summary>
	/// Landscape orientation is set every frame, not just at startup.
	/// </summary>
	void Update () {
		Screen.orientation = ScreenOrientation.LandscapeLeft;	
		// Progress is detected by polling child counts. Five children under fence unlock item2,
		// and the flag keeps a new ScaleBtnEffect from being added on every later frame.
		if((GameObject.Find("fence").transform.childCount==5) && woodCheck==false){
			GameObject.Find("item2").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("item2").AddComponent<ScaleBtnEffect>();
			woodCheck = true;
		}
		// Eleven children under bricks unlock item3.
		if((GameObject.Find("bricks").transform.childCount==11) && bricksCheck==false){
			GameObject.Find("item3").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("item3").AddComponent<ScaleBtnEffect>();
			bricksCheck = true;
		}
		
		// A twelfth child under bricks ends the scene by bringing in the next button and playing
		// the final stars once.
		if((GameObject.Find("bricks").transform.childCount==12) && structureCheck==false){
			Debug.Log("end");
			iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",0.6f,"y",-2.29f,"islocal",true,"delay",0.5f,"time",1f,"easetype",iTween.EaseType.easeInOutBounce,"oncomplete","","oncompletetarget",this.gameObject));
			GameObject.Find("finalstars").GetComponent<ParticleSystem>().Play();
			GameObject.Find("finalstars").GetComponent<AudioSource>().Play();
			structureCheck= true;
		}
	}
}
