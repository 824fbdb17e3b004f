/*
 * Plays an intro: Awake collapses four text objects to zero scale. Start then chains bounce-in
 * scale tweens, so each text grows only after the previous one completes. A sound plays before the
 * last text, and scene1 loads three seconds after it lands.
 */
using UnityEngine;
using DG.Tweening;


public class scene : MonoBehaviour {

	void Awake () {
		// These durations are tiny, so the texts are effectively hidden before the bounce-in
		// tweens start.
		GameObject.Find("txt0").transform.DOScale(new Vector3(0f,0f,0f),0.00005f);
		GameObject.Find("txt1").transform.DOScale(new Vector3(0f,0f,0f),0.00005f);
		GameObject.Find("txt2").transform.DOScale(new Vector3(0f,0f,0f),0.005f);
		GameObject.Find("txt3").transform.DOScale(new Vector3(0f,0f,0f),0.0005f);
	}
	// Use this for initialization
	void Start () {
		Camera.main.aspect = 1.5f;
		step1 ();
	}
	void step1()
	{

		GameObject.Find ("txt0").transform.DOScale(new Vector3(1.58f,1.24f,1f), 1.0f).SetEase(Ease.OutBounce).OnComplete(()=>{

			GameObject.Find("txt1").transform.DOScale(new Vector3(0.5f,0.5f,1f), 1.0f).SetEase(Ease.OutBounce).OnComplete(()=>{
				GameObject.Find("txt2").transform.DOScale(new Vector3(0.45f,0.45f,1F), 1f).SetEase(Ease.OutBounce).OnComplete(()=>{
						// The sound is started before txt3's tween, so it plays while the last
						// text bounces in.
						GameObject.Find("snf").GetComponent<AudioSource>().Play();
					GameObject.Find("txt3").transform.DOScale(new Vector3(0.4f,0.45f,1F), 1f).SetEase(Ease.OutBounce).OnComplete(()=>{
						// Invoke finds step2 by its name string, so renaming step2 breaks this
						// call without a compile error.
						Invoke("step2", 3f);
					});
				});
			});
		});
	}

	void step2()
	{
		Application.LoadLevel("scene1");
	}
	// Update is called once per frame
	void Update () {
		Screen.orientation = ScreenOrientation.Landscape;
	}
}
