/*
 * Runs the title screen: it fixes the camera aspect at 1.5 and bounces the title text into place.
 * Only when that tween completes does it enable the play and rate buttons and start their looping
 * idle animations. Escape slides a quit dialog to the origin and disables the menu buttons. Noo
 * slides the dialog back and re-enables them, and Yess quits.
 */
using UnityEngine;
using DG.Tweening;

public class mainmenu : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Camera.main.aspect = 1.5f;
		// The buttons are enabled inside OnComplete, so this happens only after the one-second
		// bounce of the title has finished.
		GameObject.Find ("txt").transform.DOMove(new Vector3(-1.27f,1.36f,0), 1f).SetEase(Ease.OutBounce).OnComplete(()=>{
			GameObject.Find("rate").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("play").GetComponent<tk2dButton>().enabled = true;
			// LocalAxisAdd adds a full 360 degrees on each one-second loop, and SetLoops(-1)
			// repeats forever, so the rate button spins continuously.
			GameObject.Find("rate").transform.DORotate(new Vector3(0f,0f,360), 1f, RotateMode.LocalAxisAdd).SetLoops(-1);
			// With DOTween's default restart loop, the scale jumps back to its start value on each
			// cycle, which produces a repeating pulse.
			GameObject.Find("play").transform.DOScale(new Vector3(1.1f,1.1f,0f), 0.5f).SetLoops(-1).SetDelay(0.5f);
			GameObject.Find("txt").transform.DOScale(new Vector3(1.07f,1.07f,1f), 1f).SetLoops(-1);

		});
	}
	void rate_us()
	{
		TsAdsManager.RateUs();
	}
	void loadscene()
	{
		// Disabling play before LoadLevel keeps further presses from firing while the level loads.
		GameObject.Find ("play").GetComponent<tk2dButton> ().enabled = false;
		Application.LoadLevel("scene");
	}
	void moregame_us()
	{
		
	}
	public void Noo()
	{
		GameObject.Find ("dialoge").transform.DOMove(new Vector3(10.6f,0,0), 1.5f).SetEase(Ease.OutElastic);
		GameObject.Find("play").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("rate").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("moreGame").GetComponent<tk2dButton>().enabled = true;
	}
	public void Yess()
	{
		Application.Quit();
	}
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			// GetKeyUp is true only on the frame the key is released, so each press restarts this
			// move once.
			GameObject.Find ("dialoge").transform.DOMove(new Vector3(0,0,0), 1.5f).SetEase(Ease.OutElastic);
			GameObject.Find("moreGame").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("play").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("rate").GetComponent<tk2dButton>().enabled = false;
		}
		Screen.orientation = ScreenOrientation.Landscape;
	}
}
