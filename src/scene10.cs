/*
 * Shows the end screen. Start asks TsAdsManager for a Chartboost display and enables the replay,
 * rate and home buttons. It then slides the buttons in with iTween and starts looping scale pulses
 * on them. ree reloads scene1, ho returns to mainmenu, and rate calls RateUs.
 */
using UnityEngine;

public class scene10 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Camera.main.aspect = 1.5f;
		step1 ();
	}
	void step1()
	{
		TsAdsManager.ShowChartboost ();
		GameObject.Find ("replay").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find ("rateus").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find ("home").GetComponent<tk2dButton>().enabled = true;
		
		// The three moves share the same x and duration and differ only in y. This stacks the
		// buttons in a column: home at 0.76, replay at -0.774, and rateus at -2.27.
		iTween.MoveTo(GameObject.Find("replay"),iTween.Hash("x",3.645f,"y",-0.774f,"time",2.003f,
			"easeType",iTween.EaseType.easeInOutElastic,"oncomplete",string.Empty,
			"oncompletetarget",this.gameObject));
		iTween.MoveTo(GameObject.Find("rateus"),iTween.Hash("x",3.645f,"y",-2.27f,"time",2.003f,
			"easeType",iTween.EaseType.easeInOutElastic,"oncomplete",string.Empty,
			"oncompletetarget",this.gameObject));
		iTween.MoveTo(GameObject.Find("home"),iTween.Hash("x",3.645f,"y",0.76f,"time",2.003f,
			"easeType",iTween.EaseType.easeInOutElastic,"oncomplete",string.Empty,
			"oncompletetarget",this.gameObject));
		// No time is given, so iTween's default duration applies. The loop type restarts from the
		// original scale each cycle, which makes a steady pulse to 1.02.
		iTween.ScaleTo(GameObject.Find("replay"),iTween.Hash("x",1.02f,"y",1.02f,"loopType",iTween.LoopType.loop,
			"oncomplete",string.Empty,
			"oncompletetarget",this.gameObject));
		iTween.ScaleTo(GameObject.Find("rateus"),iTween.Hash("x",1.02f,"y",1.02f,"loopType",iTween.LoopType.loop,
			"oncomplete",string.Empty,
			"oncompletetarget",this.gameObject));
		iTween.ScaleTo(GameObject.Find("home"),iTween.Hash("x",1.02f,"y",1.02f,"loopType",iTween.LoopType.loop,
			"oncomplete",string.Empty,
			"oncompletetarget",this.gameObject));

	}
	void rate()
	{
		TsAdsManager.RateUs();
	}

	void ree()
	{
		// The pressed button is disabled before the level loads, which blocks repeat presses
		// during loading.
		GameObject.Find ("replay").GetComponent<tk2dButton>().enabled = false;
		Application.LoadLevel("scene1");
	}
	void ho()
	{
		// The same pattern as replay: the button is disabled first, then the main menu loads.
		GameObject.Find ("home").GetComponent<tk2dButton>().enabled = false;
		Application.LoadLevel("mainmenu");
	}
	// Update is called once per frame
	void Update () {
		Screen.orientation = ScreenOrientation.Landscape;
	}
}
