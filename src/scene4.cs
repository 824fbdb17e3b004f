/*
 * Drives a scripted sequence in which tools and barrels slide into place with DOTween, wait to be
 * dragged, and then hand on to the next step. GameManager.Instance.counter picks the current entry
 * in barrels and is incremented before each use. barrelX accumulates where finished barrels line
 * up. step7 returns to step5 for counter 1 or 3, to step1 for 2, and to step8 at 4. step8 drives
 * the truck in and resets counter for the step9/step10 loading loop, and step11 drives it away
 * before loadscene.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class scene4 : MonoBehaviour {

	/// <summary>
	/// Assigned in Awake so other scripts can reach this controller before any Start runs.
	/// </summary>
	public static scene4 instance;
	public GameObject hoe,bucket,cement,truck,tire1,tire2;
	public List<GameObject> barrels = new List<GameObject>();	
	/// <summary>
	/// Starts at 0 and grows by 0.5 per placed barrel: step7 lines barrels up at 0.5, 1.0, 1.5 and
	/// 2.0, then step8 resets it to -3.8 so step10 loads them at -3.3, -2.8, -2.3 and -1.8.
	/// </summary>
	private float barrelX;


	// Use this for initialization
	void Start () {
		// Forces a 3:2 camera aspect whatever the screen size.
		Camera.main.aspect = 1.5f;
		step1();
	}


	void Awake(){
		instance = this;
	}


	/// <summary>
	/// Removes any DownArrowEffect or LeftArrowEffect already on Arrow1 so only one new effect is
	/// attached, then shows the arrow at the given point; callers pass an object's position raised
	/// by 0.5.
	/// </summary>
	public void downArrow(float pX,float pY){
		GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		iTween.Stop(GameObject.Find("Arrow1"));


		if(GameObject.Find("Arrow1").GetComponent<DownArrowEffect>() != null) {
			Destroy(GameObject.Find("Arrow1").GetComponent<DownArrowEffect>());
		}

		if(GameObject.Find("Arrow1").GetComponent<LeftArrowEffect>() != null) {
			Destroy(GameObject.Find("Arrow1").GetComponent<LeftArrowEffect>());
		}

		GameObject.Find("Arrow1").transform.position = new Vector2(pX,pY);

		GameObject.Find("Arrow1").AddComponent<DownArrowEffect>();
		
		GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
	}


	void step1(){
		hoe.transform.DOMove(new Vector3(4.28f,0.58f,0f),1.5f)
		.OnComplete(() => {
			
				downArrow(hoe.transform.position.x,hoe.transform.position.y+0.5f);

				GameManager.Instance.p1=true;
				hoe.GetComponent<BoxCollider>().enabled=true;
				hoe.AddComponent<drag4>();
			
		});
	}

	/// <summary>
	/// Unlike step1, which tweens the hoe in and sets p1, this re-enables the hoe where it stands
	/// and sets p2.
	/// </summary>
	public void step2(){

		downArrow(hoe.transform.position.x,hoe.transform.position.y+0.5f);
			
		GameManager.Instance.p2=true;
		hoe.GetComponent<BoxCollider>().enabled=true;

		hoe.AddComponent<drag4>();
	}	

	public void step3(){



		// The hoe leaves to x 7.28 before the bucket moves into the same slot at (4.28, 0.58).
		hoe.transform.DOMove(new Vector3(7.28f,0.58f,0f),1.5f)
		.OnComplete(() => {
			
				bucket.transform.DOMove(new Vector3(4.28f,0.58f,0f),1.5f)
				.OnComplete(() => {
					
						downArrow(bucket.transform.position.x,bucket.transform.position.y+0.5f);
						bucket.GetComponent<BoxCollider>().enabled=true;
						bucket.AddComponent<drag4>();
					
				});
			
		});
	}


	public void step4(){

		cement.transform.DOMove(new Vector3(4.28f,0.58f,0f),1.5f)
		.OnComplete(() => {
			
				downArrow(cement.transform.position.x,cement.transform.position.y+0.5f);
				cement.GetComponent<BoxCollider>().enabled=true;
				cement.AddComponent<drag4>();
			
		});
	}	


	public void step5(){
		GameObject.Find("rots").GetComponent<tk2dButton>().enabled=true;
		downArrow(GameObject.Find("rots").transform.position.x,GameObject.Find("rots").transform.position.y+0.5f);
	}


	void btn(){

		// The rots button is disabled first so a second press cannot start another mix; counter is
		// incremented before indexing, so a counter of 0 leads to barrels[1].
		GameObject.Find("rots").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("rots").GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find("Concrete").GetComponent<AudioSource>().Play();
		GameManager.Instance.counter++;
		barrels[GameManager.Instance.counter].transform.DOMove(new Vector3(4.28f,-2.67f,0f),1.5f)
		.OnComplete(() => {
			
				// The lambda reads counter when the tween finishes, not when it started.
				downArrow(barrels[GameManager.Instance.counter].transform.position.x,barrels[GameManager.Instance.counter].transform.position.y+0.5f);
				GameManager.Instance.p1 = true;
				barrels[GameManager.Instance.counter].AddComponent<drag4>();
			
		});
	}	

	public void step6(){
		barrels[GameManager.Instance.counter].transform.DOMove(new Vector3(-0.62f,-2.02f,0f),1.5f)
		.OnComplete(() => {	
			GameObject.Find("mixture").GetComponent<ParticleSystem>().Play();
			// Invoke runs step7 by name two seconds after the barrel arrives, leaving the mixture
			// particles playing meanwhile.
			Invoke("step7",2f);
		});
	}

	void step7(){

		barrelX = barrelX+0.5f;

		GameObject.Find("mixture").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("rots").GetComponent<tk2dSpriteAnimator>().Stop();
		GameObject.Find("Concrete").GetComponent<AudioSource>().Stop();
		// Sorting orders fall from 33 to 30, so each new barrel is drawn behind the ones placed
		// before it.
		if(GameManager.Instance.counter == 1){
			barrels[GameManager.Instance.counter].GetComponent<SpriteRenderer>().sortingOrder = 33;

		}
		else if(GameManager.Instance.counter == 2){
			barrels[GameManager.Instance.counter].GetComponent<SpriteRenderer>().sortingOrder = 32;

		}

		else if(GameManager.Instance.counter == 3){
			barrels[GameManager.Instance.counter].GetComponent<SpriteRenderer>().sortingOrder = 31;

		}
		else if(GameManager.Instance.counter == 4){
			barrels[GameManager.Instance.counter].GetComponent<SpriteRenderer>().sortingOrder = 30;

		}

		barrels[GameManager.Instance.counter].transform.DOMove(new Vector3(barrelX,-2.74f,0f),1.5f)
		.OnComplete(() => {
			GameManager.Instance.snd++;
			if(GameManager.Instance.snd>9){
				GameManager.Instance.snd =1;
			}
			GameObject.Find("greet"+GameManager.Instance.snd).GetComponent<AudioSource>().Play();
			GameObject.Find("task"+GameManager.Instance.snd).GetComponent<AudioSource>().Play();
			GameObject.Find("pr"+GameManager.Instance.snd).GetComponent<ParticleSystem>().Play();

			// Counter values outside 1 to 4 lead to no further step.
			if(GameManager.Instance.counter == 4){
				step8();
			}

			if(GameManager.Instance.counter == 1 || GameManager.Instance.counter == 3){
				step5();
			}
			if(GameManager.Instance.counter == 2){
					step1();
			}
		});
	}

	void step8(){
		print("step8");
		barrelX = -3.8f;
		GameObject.Find("bus").GetComponent<AudioSource>().Play();
		// Tires spin -360 degrees every 2 seconds in an endless incremental loop until DOPause
		// halts them on arrival; step11 spins them the opposite way.
		tire1.transform.DORotate(new Vector3(0,0,-360f),2f,RotateMode.LocalAxisAdd).SetEase(Ease.Linear).SetLoops(-1,LoopType.Incremental);
		tire2.transform.DORotate(new Vector3(0,0,-360f),2f,RotateMode.LocalAxisAdd).SetEase(Ease.Linear).SetLoops(-1,LoopType.Incremental);
		truck.transform.DOMove(new Vector3(-3.30f,-2.344f,0f),4f)
		.OnComplete(() => {	
			GameObject.Find("bus").GetComponent<AudioSource>().Stop();
			// Resetting counter to 0 makes step9's increment begin loading from barrels[1].
			GameManager.Instance.counter=0;
			tire1.transform.DOPause();
			tire2.transform.DOPause();
			step9();
		});
	}

	void step9(){
		GameManager.Instance.counter++;
		downArrow(barrels[GameManager.Instance.counter].transform.position.x,barrels[GameManager.Instance.counter].transform.position.y+0.5f);
		GameManager.Instance.p2=true;
		barrels[GameManager.Instance.counter].AddComponent<drag4>();

	}


	public void step10(){
		barrelX = barrelX+0.5f;

		// Both branches parent the barrel to the truck so it moves with it; only counter 4 leads
		// to step11 instead of step9.
		if(GameManager.Instance.counter == 4){
			barrels[GameManager.Instance.counter].transform.DOMove(new Vector3(barrelX,-1.79f,0f),1.5f)
			.OnComplete(() => {	
				barrels[GameManager.Instance.counter].transform.parent = truck.transform;
				step11();
			});
		}
		else{
			barrels[GameManager.Instance.counter].transform.DOMove(new Vector3(barrelX,-1.79f,0f),1.5f)
			.OnComplete(() => {	
				barrels[GameManager.Instance.counter].transform.parent = truck.transform;
				step9();
			});
		}
	}
	void step11(){
		GameObject.Find("bus").GetComponent<AudioSource>().Play();
		tire1.transform.DORotate(new Vector3(0,0,360f),2f,RotateMode.LocalAxisAdd).SetEase(Ease.Linear).SetLoops(-1,LoopType.Incremental);
		tire2.transform.DORotate(new Vector3(0,0,360f),2f,RotateMode.LocalAxisAdd).SetEase(Ease.Linear).SetLoops(-1,LoopType.Incremental);
		truck.transform.DOMove(new Vector3(-6.75f,-2.344f,0f),4f)
		.OnComplete(() => {	
			GameObject.Find("bus").GetComponent<AudioSource>().Stop();
			GameManager.Instance.counter=0;
			tire1.transform.DOPause();
			tire2.transform.DOPause();
			loadscene();

		});
	}

	public void loadscene(){
		// Shows the next button, pulses its scale to 1.07 in a loop and enables it.
		GameObject.Find("next").GetComponent<tk2dSprite>().color = new Color(255,255,255,255);
		iTween.ScaleTo(GameObject.Find("next"),iTween.Hash("x",1.07f,"y",1.07f,
		"loopType",iTween.LoopType.loop,
		"oncomplete", string.Empty,
		"oncompletetarget", this.gameObject));
		GameObject.Find("next").GetComponent<tk2dButton>().enabled=true;
	}

	void nxt_btn(){
		// Sets level4_saves to 1 only if it is still 0, then loads scene1.
		if(PlayerPrefs.GetInt("level4_saves")==0){
			PlayerPrefs.SetInt("level4_saves",1);
		}
		GameObject.Find("next").GetComponent<tk2dButton>().enabled=false;
		Application.LoadLevel("scene1");
	}

	// Update is called once per frame
	void Update () {
		// Reapplied every frame, so the screen stays landscape-left.
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}
}
