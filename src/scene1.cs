/*
 * Runs a level-select screen that lets the player browse seven level panels and pick one, then
 * shows a filling progress bar before loading that level's scene. Start reads unlock flags from
 * PlayerPrefs to dim or enable each panel. The arrow handlers swap which panel sits at the centre
 * position. step1 records the chosen level once and sets the loading flag. Update then grows the
 * bar each frame, and when it is full it shows an interstitial ad, resets GameManager counters and
 * flags, and loads the matching scene.
 */
using UnityEngine;
using DG.Tweening;


public class scene1 : MonoBehaviour {
	/// <summary>
	/// current is the index (1 to 7) of the panel shown at centre, and previous is the one just
	/// moved away; current is set to 1 in Start, while previous keeps its default 0 until the first
	/// arrow press.
	/// </summary>
	int current,previous;
	/// <summary>
	/// Makes step1 act only on its first call; nothing in this class resets it, so a later pick
	/// needs the scene to be reloaded.
	/// </summary>
	bool chosen=false;
	/// <summary>
	/// PlayerPrefs keys read in Start; a stored 1 unlocks that level's panel, and a missing key
	/// reads as 0 and leaves it locked.
	/// </summary>
	public const string level2_saves = "level2_saves";
	public const string level3_saves = "level3_saves";
	public const string level4_saves = "level4_saves";
	public const string level5_saves = "level5_saves";
	public const string level6_saves = "level6_saves";
	public const string level7_saves = "level7_saves";
	/// <summary>
	/// While true, Update advances the progress bar and finally loads the chosen scene.
	/// </summary>
	bool loading=false;
	/// <summary>
	/// fill is the clipped sprite used as the progress bar; bad is activated on every loading
	/// frame.
	/// </summary>
	public GameObject fill,bad;

	void Awake () {
		// A clip width of 0 hides the bar fully, so filling starts from empty; setting it in Awake
		// ensures this happens before any Update.
		fill.GetComponent<tk2dClippedSprite>().ClipRect = new Rect(0,0,0,1);
		loading = false;
	}
	// Use this for initialization
	void Start () {
		// Locks the main camera to a 3:2 aspect ratio whatever the device screen shape.
		Camera.main.aspect = 1.5f;
		current = 1;
		TsAdsManager.InitializeAdmobInterstitial ();
		// Both arrow buttons are turned on here because step1 turns them off once a level is
		// chosen.
		GameObject.Find("right").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("left").GetComponent<tk2dButton>().enabled = true;

		// Level 1 has no check and stays as the scene sets it up. For each of levels 2 to 7, a
		// stored 0 shows the object named l2 (and so on) and half-fades and disables the matching
		// t button, while 1 hides l and enables t. Any other stored value matches neither branch
		// and leaves both objects unchanged.
		if(PlayerPrefs.GetInt(level2_saves)==0){
			GameObject.Find ("t2").GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 0.5f);
			GameObject.Find ("l2").GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 1);
			GameObject.Find("t2").GetComponent<tk2dButton>().enabled = false;
		}else if(PlayerPrefs.GetInt(level2_saves)==1){
			GameObject.Find ("l2").GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 0);
			GameObject.Find ("t2").GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 1);
			GameObject.Find("t2").GetComponent<tk2dButton>().enabled = true;
		}	



		if(PlayerPrefs.GetInt(level3_saves)==0){
			GameObject.Find ("l3").GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 1);
			GameObject.Find ("t3").GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 0.5f);
			GameObject.Find("t3").GetComponent<tk2dButton>().enabled = false;
		}else if(PlayerPrefs.GetInt(level3_saves)==1){
			GameObject.Find ("l3").GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 0f);
			GameObject.Find ("t3").GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 1);
			GameObject.Find("t3").GetComponent<tk2dButton>().enabled = true;
		}



		if(PlayerPrefs.GetInt(level4_saves)==0){
			GameObject.Find ("l4").GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 1);
			GameObject.Find ("t4").GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 0.5f);
			GameObject.Find("t4").GetComponent<tk2dButton>().enabled = false;
		}else if(PlayerPrefs.GetInt(level4_saves)==1){
			GameObject.Find ("l4").GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 0f);
			GameObject.Find ("t4").GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 1);
			GameObject.Find("t4").GetComponent<tk2dButton>().enabled = true;
		}

		if(PlayerPrefs.GetInt(level5_saves)==0){
			GameObject.Find ("l5").GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 1);
			GameObject.Find ("t5").GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 0.5f);
			GameObject.Find("t5").GetComponent<tk2dButton>().enabled = false;
		}else if(PlayerPrefs.GetInt(level5_saves)==1){
			GameObject.Find ("l5").GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 0f);
			GameObject.Find ("t5").GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 1);
			GameObject.Find("t5").GetComponent<tk2dButton>().enabled = true;
		}


		if(PlayerPrefs.GetInt(level6_saves)==0){
			GameObject.Find ("l6").GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 1);
			GameObject.Find ("t6").GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 0.5f);
			GameObject.Find("t6").GetComponent<tk2dButton>().enabled = false;
		}else if(PlayerPrefs.GetInt(level6_saves)==1){
			GameObject.Find ("l6").GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 0f);
			GameObject.Find ("t6").GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 1);
			GameObject.Find("t6").GetComponent<tk2dButton>().enabled = true;
		}

		if(PlayerPrefs.GetInt(level7_saves)==0){
			GameObject.Find ("l7").GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 1);
			GameObject.Find ("t7").GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 0.5f);
			GameObject.Find("t7").GetComponent<tk2dButton>().enabled = false;
		}else if(PlayerPrefs.GetInt(level7_saves)==1){
			GameObject.Find ("l7").GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 0f);
			GameObject.Find ("t7").GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 1);
			GameObject.Find("t7").GetComponent<tk2dButton>().enabled = true;
		}
	}
	/// <summary>
	/// Moves to the next panel. Example: from current 7 it becomes 8, wraps to 1, panel t7 moves
	/// off to x 8.16, and t1 moves to x 0.
	/// </summary>
	void right_btn()
	{
		Debug.Log ("previous:"+previous);
		Debug.Log ("current:"+current);
		previous = current;
		current +=1 ;
		if(current>7)
		{
			current=1;
		}
		// A 0.0001 s linear tween makes the move look instant; both panels keep y at -0.57.
		iTween.MoveTo(GameObject.Find("t"+previous),iTween.Hash("x",8.16f,"y",-0.57f,"time",0.0001f,
			"easetype",iTween.EaseType.linear,"oncomplete",string.Empty,
			"oncompletetarget",this.gameObject));
		iTween.MoveTo(GameObject.Find("t"+current),iTween.Hash("x",0f,"y",-0.57f,"time",0.0001f,
			"easetype",iTween.EaseType.linear,"oncomplete",string.Empty,
			"oncompletetarget",this.gameObject));
	}
	/// <summary>
	/// Mirrors right_btn going backwards, wrapping from 1 to 7, so the same two positions are
	/// reused.
	/// </summary>
	void left_btn()
	{
		previous = current;
		current -=1 ;
		if(current<1)
		{
			current=7;
		}
		iTween.MoveTo(GameObject.Find("t"+previous),iTween.Hash("x",8.16f,"y",-0.57f,"time",0.0001f,
			"easetype",iTween.EaseType.linear,"oncomplete",string.Empty,
			"oncompletetarget",this.gameObject));
		iTween.MoveTo(GameObject.Find("t"+current),iTween.Hash("x",0f,"y",-0.57f,"time",0.0001f,
			"easetype",iTween.EaseType.linear,"oncomplete",string.Empty,
			"oncompletetarget",this.gameObject));

	}
	/// <summary>
	/// Stores the chosen level in GameManager and disables the navigation and panel buttons so no
	/// second choice can start. A level outside 1 to 7 still sets chosen, but never sets loading,
	/// so the screen stops responding to picks.
	/// </summary>
	public void step1(int level)
	{
		if(!chosen)
		{
			chosen=true;
			GameManager.Instance.lv=level;
			Debug.Log ("lv"+GameManager.Instance.lv);

			if(GameManager.Instance.lv==1)
			{

				// For level 1 only the buttons on t1, t2 and t3 are disabled, unlike the loop over
				// all seven used by the other levels.
				Debug.Log ("test1");
				GameObject.Find("right").GetComponent<tk2dButton>().enabled = false;
				GameObject.Find("left").GetComponent<tk2dButton>().enabled = false;
				GameObject.Find("t3").GetComponent<tk2dButton>().enabled = false;
				GameObject.Find("t2").GetComponent<tk2dButton>().enabled = false;
				GameObject.Find("t1").GetComponent<tk2dButton>().enabled = false;
				loading = true;
			}
			if(GameManager.Instance.lv==2)
			{

				Debug.Log ("test2");
				GameObject.Find("right").GetComponent<tk2dButton>().enabled = false;
				GameObject.Find("left").GetComponent<tk2dButton>().enabled = false;
				// Looks up t1 to t7 by name; each must exist in the scene with a tk2dButton, or
				// the call fails.
				for (int i=1; i<=7; i++)
				{
					GameObject.Find("t"+i).GetComponent<tk2dButton>().enabled = false;
				}


				loading = true;
			}
			if(GameManager.Instance.lv==3)
			{

				Debug.Log (GameManager.Instance.lv);
				GameObject.Find("right").GetComponent<tk2dButton>().enabled = false;
				GameObject.Find("left").GetComponent<tk2dButton>().enabled = false;
				for (int i=1; i<=7; i++)
				{
					GameObject.Find("t"+i).GetComponent<tk2dButton>().enabled = false;
				}
				loading = true;
			}
			if(GameManager.Instance.lv==4)
			{
				Debug.Log (GameManager.Instance.lv);
				GameObject.Find("right").GetComponent<tk2dButton>().enabled = false;
				GameObject.Find("left").GetComponent<tk2dButton>().enabled = false;
				for (int i=1; i<=7; i++)
				{
					GameObject.Find("t"+i).GetComponent<tk2dButton>().enabled = false;
				}
				loading = true;
			}
			if(GameManager.Instance.lv==5)
			{
				Debug.Log (GameManager.Instance.lv);
				GameObject.Find("right").GetComponent<tk2dButton>().enabled = false;
				GameObject.Find("left").GetComponent<tk2dButton>().enabled = false;
				for (int i=1; i<=7; i++)
				{
					GameObject.Find("t"+i).GetComponent<tk2dButton>().enabled = false;
				}
				loading = true;
			}
			if(GameManager.Instance.lv==6)
			{
				Debug.Log (GameManager.Instance.lv);
				GameObject.Find("right").GetComponent<tk2dButton>().enabled = false;
				GameObject.Find("left").GetComponent<tk2dButton>().enabled = false;
				for (int i=1; i<=7; i++)
				{
					GameObject.Find("t"+i).GetComponent<tk2dButton>().enabled = false;
				}
				loading = true;
			}

			if(GameManager.Instance.lv==7)
			{
				Debug.Log (GameManager.Instance.lv);
				GameObject.Find("right").GetComponent<tk2dButton>().enabled = false;
				GameObject.Find("left").GetComponent<tk2dButton>().enabled = false;
				for (int i=1; i<=7; i++)
				{
					GameObject.Find("t"+i).GetComponent<tk2dButton>().enabled = false;
				}
				loading = true;
			}

		}
	}

	
	// Update is called once per frame
	void Update () {
		// Landscape orientation is reapplied on every frame.
		Screen.orientation = ScreenOrientation.Landscape;
		// Escape (the Android back key) returns to the main menu at any time, even while the bar
		// is filling.
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			Application.LoadLevel("mainmenu");
			Debug.Log ("mainmenu");
		}
		if(loading)
		{
			bad.SetActive (true);
			// Width grows by 0.3 per second. At 60 fps that adds about 0.005 per frame, so the bar
			// passes 1 after roughly 3.3 seconds, and the else branch then runs once because
			// loading is cleared.
			if(fill.GetComponent<tk2dClippedSprite>().ClipRect.width<=1)
			{
				fill.GetComponent<tk2dClippedSprite>().ClipRect = new Rect(0,0,fill.GetComponent<tk2dClippedSprite>().ClipRect.width+0.3f*Time.deltaTime,1);
			}
			else
			{
				loading = false;
				// Clears loading first so the ad and scene load happen only once, then resets the
				// GameManager flags and counters before the next scene starts.
				TsAdsManager.ShowAdmobInterstitial ();
				GameManager.Instance.p13 = false;
				GameManager.Instance.p1 = false;
				GameManager.Instance.p2 = false;
				GameManager.Instance.p3 = false;
				GameManager.Instance.p4 = false;
				GameManager.Instance.p5 = false;
				GameManager.Instance.p6 = false;
				GameManager.Instance.p7 = false;
				GameManager.Instance.p8 = false;
				GameManager.Instance.p9 = false;
				GameManager.Instance.p10 = false;
				GameManager.Instance.p11 = false;
				GameManager.Instance.p12 = false;
				GameManager.Instance.count=0;
				GameManager.Instance.counter = 0;
				// Maps the chosen level to a scene name: 1 to 4 load scene2 to scene5, while 5, 6
				// and 7 load scene7, scene8 and scene10.
				if(GameManager.Instance.lv==1)
				{
					Application.LoadLevel("scene2");
				}
				else if(GameManager.Instance.lv==2)
				{
					Application.LoadLevel("scene3");
				}
				else if(GameManager.Instance.lv==3)
				{
					Application.LoadLevel("scene4");
				}
				else if(GameManager.Instance.lv==4)
				{
					Application.LoadLevel("scene5");
				}
				else if(GameManager.Instance.lv==5)
				{
					Application.LoadLevel("scene7");
				}
				else if(GameManager.Instance.lv==6)
				{
					Application.LoadLevel("scene8");
				}
				else if(GameManager.Instance.lv==7)
				{
					Application.LoadLevel("scene10");
				}
			}

		}



	}
}
