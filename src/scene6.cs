/*
 * Runs a scripted building sequence as a chain of DOTween OnComplete callbacks, with
 * GameManager.Instance.counter and count as the shared phase counters. Start resets both and calls
 * step. Each phase moves the camera or a prop, then shows the Arrow1 hint and enables the
 * collider, button or drag6/drag6a component for the next interaction. The public methods step6,
 * step7, step11 and step14 resume the chain when called and branch on the counters to repeat a
 * round or move on. Four shovel rounds lead to item placement across four camera views, then
 * pillar painting, and finally a next button that loads scene1.
 */
using UnityEngine;
using DG.Tweening;

public class scene6 : MonoBehaviour {
	
	public GameObject cam;
	public GameObject bowl;
	public GameObject kandi;
	public GameObject brush;
	public GameObject paint;
	/// <summary>
	/// Uniform scale of the bowl's first child. It starts at 1 and each centerlayerbowl call lowers
	/// it by 0.2, so after four calls it is about 0.2.
	/// </summary>
	float cementLeft=1;
	
	/// <summary>
	/// Hides Arrow1 and stops its iTween motion, then removes any existing arrow effect component.
	/// Only after the arrow is moved to (pX, pY) is a new DownArrowEffect added and the sprite made
	/// opaque again.
	/// </summary>
	public void downArrow(float pX,float pY)
	{
		GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color=new  	Color(1,1,1,0);
		iTween.Stop(GameObject.Find("Arrow1"));
		
		if(GameObject.Find("Arrow1").GetComponent<DownArrowEffect>()!=null)
		{
			Destroy(GameObject.Find("Arrow1").GetComponent<DownArrowEffect>());
		}
		
		if(GameObject.Find("Arrow1").GetComponent<LeftArrowEffect>()!=null)
		{
			Destroy(GameObject.Find("Arrow1").GetComponent<LeftArrowEffect>());
		}

		
		GameObject.Find("Arrow1").transform.position=new Vector2(pX,pY);
		GameObject.Find("Arrow1").AddComponent<DownArrowEffect>();
		GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
	}
	
	void Start(){
		// Locks the main camera to a 3:2 aspect ratio.
		Camera.main.aspect=1.5f;
		// Both counters live on the shared GameManager, so they are zeroed here before the first
		// step() raises counter to 1.
		GameManager.Instance.count=0;
		GameManager.Instance.counter=0;
		step();
	}
	public void step(){
		// counter counts shovel rounds 1 to 4. Only rounds 1 and 3 pan the camera (left, then
		// right); rounds 2 and 4 go straight to step1 with the current view.
		GameManager.Instance.counter++;
		if(GameManager.Instance.counter==1){
			cam.transform.DOMove(new Vector3(-3.83f,-2.63f,-10),2).OnComplete(()=>{
				step1();
			});}
			else if(GameManager.Instance.counter==3){
				cam.transform.DOMove(new Vector3(3.36f,-2.63f,-10),2).OnComplete(()=>{
					step1();
				});
			}else
			{
				step1();			
			}
			
	}


	void step1(){
		print(GameManager.Instance.counter);
		// In rounds 1 and 3 the bowl slides in and showelP is parked at offset (+0.92, +1.19) from
		// it before the shovel becomes clickable. Rounds 2 and 4 reuse the bowl already in place.
		if(GameManager.Instance.counter==1){
			bowl.transform.DOMove(new Vector3(-6.49f,-5.70f,0),1).OnComplete(()=>{
				GameObject.Find("showelP").transform.DOMove(new Vector3(bowl.transform.position.x+0.92f,bowl.transform.position.y+1.19f,bowl.transform.position.z),0.5f).OnComplete(()=>{
					downArrow(GameObject.Find("showel").transform.position.x,GameObject.Find("showel").transform.position.y+0.5f);
					GameObject.Find("showel").GetComponent<BoxCollider>().enabled = true;
					GameObject.Find("showel").GetComponent<tk2dButton>().enabled = true;
				});
			});
		}else if(GameManager.Instance.counter==3){
			bowl.transform.DOMove(new Vector3(3.90f,-5.70f,0),1).OnComplete(()=>{
				GameObject.Find("showelP").transform.DOMove(new Vector3(bowl.transform.position.x+0.92f,bowl.transform.position.y+1.19f,bowl.transform.position.z),0.5f).OnComplete(()=>{
					downArrow(GameObject.Find("showel").transform.position.x,GameObject.Find("showel").transform.position.y+0.5f);
					GameObject.Find("showel").GetComponent<BoxCollider>().enabled = true;
					GameObject.Find("showel").GetComponent<tk2dButton>().enabled = true;
				});
			});
		}else
		{
			downArrow(GameObject.Find("showel").transform.position.x,GameObject.Find("showel").transform.position.y+0.5f);
			GameObject.Find("showel").GetComponent<BoxCollider>().enabled = true;
			GameObject.Find("showel").GetComponent<tk2dButton>().enabled = true;			
		}
	}
	
	
	void btn2(){
		// Locks the shovel while its animation plays. The delayed calls shrink the bowl contents
		// at 0.2 s and hand over to step5 at 0.8 s.
		GameObject.Find("showel").GetComponent<BoxCollider>().enabled = false;
		GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color=new  		Color(1,1,1,0);
		GameObject.Find("showel").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("showel").GetComponent<Animator>().enabled = true;	
		GameObject.Find("showel").GetComponent<Animator>().Play("showel");
		Invoke("centerlayerbowl",0.2f);
		Invoke("step5",0.8f);
	}
	
	void centerlayerbowl(){
		cementLeft=cementLeft-0.2f;
		bowl.transform.GetChild(0).DOScale(new Vector3(cementLeft,cementLeft,cementLeft),0.2f);
	}
	
	void step5()
	{
		downArrow(GameObject.Find("showel").transform.position.x,GameObject.Find("showel").transform.position.y+0.5f);
		GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color=new  	Color(1,1,1,1);
		GameObject.Find("showelP").GetComponent<BoxCollider>().enabled = true;
		// Enables the layer matching the current round (for example, counter 2 enables layer2) and
		// makes showelP draggable.
		GameObject.Find("layer"+GameManager.Instance.counter).GetComponent<BoxCollider>().enabled = true;
		GameObject.Find("showelP").AddComponent<drag6>();
	}
	
	public void step6(){
		print("step6calls"+GameManager.Instance.counter);
		// Only rounds 1 to 4 react, and showelP is returned to the bowl first in each of them.
		// After rounds 1 and 3 the next round starts. After rounds 2 and 4, kandi is brought in,
		// count is raised, and cemented1 and then cemented2 are enabled along with a draggable
		// kandi.
		if(GameManager.Instance.counter==1 || GameManager.Instance.counter==2 || GameManager.Instance.counter==3 || GameManager.Instance.counter==4){
			GameObject.Find("showelP").transform.DOMove(new Vector3(bowl.transform.position.x+0.92f,bowl.transform.position.y+1.19f,bowl.transform.position.z),0.5f).OnComplete(()=>{
				if(GameManager.Instance.counter==1 || GameManager.Instance.counter==3){
					step();
				}else{
					kandi.transform.DOMove(new Vector3(0,-5.25f,0),1).OnComplete(()=>{
						downArrow(kandi.transform.position.x,kandi.transform.position.y+0.5f);
						GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color=new  	Color(1,1,1,1);
						GameManager.Instance.count++;
						GameObject.Find("cemented"+GameManager.Instance.count).GetComponent<BoxCollider>().enabled = true;
						kandi.GetComponent<BoxCollider>().enabled = true;
						kandi.AddComponent<drag6>();
					});
				}
			});
		}
	}
	
	
	public void step7(){
		// Returns kandi to (0, -5.25). After round 2 this continues to round 3, after round 4 it
		// continues to step8, and any other counter does nothing.
		if(GameManager.Instance.counter==2){
			kandi.transform.DOMove(new Vector3(0,-5.25f,0),1).OnComplete(()=>{
				step();
			});
		}else if(GameManager.Instance.counter==4){
			kandi.transform.DOMove(new Vector3(0,-5.25f,0),1).OnComplete(()=>{
				step8();
			});
		}
	}
	
	void step8(){
		Debug.Log("step8");
		// The bowl drops out of view, showelP follows it and kandi moves aside. Only then are both
		// counters zeroed, so step9 starts its own count at 1.
		bowl.transform.DOMove(new Vector3(-6.49f,-11.7f,0),1).OnComplete(()=>{
			GameObject.Find("showelP").transform.DOMove(new Vector3(bowl.transform.position.x+0.92f,bowl.transform.position.y+1.19f,bowl.transform.position.z),0.5f).OnComplete(()=>{
				kandi.transform.DOMove(new Vector3(-8f,-5.25f,0),0.5f).OnComplete(()=>{
					GameManager.Instance.count=0;
					GameManager.Instance.counter=0;
					
					step9();
				});
			});
		});
	}
	
	public void step9(){
		// Here counter selects one of four camera views: lower-left, lower-right, upper-left and
		// upper-right. A counter above 4 moves nothing and ends the chain.
		GameManager.Instance.counter++;
		if(GameManager.Instance.counter==1){
			cam.transform.DOMove(new Vector3(-3.83f,-1.68f,-10),2).OnComplete(()=>{
				step10();
			});
		}else if(GameManager.Instance.counter==2){
			cam.transform.DOMove(new Vector3(3.36f,-1.68f,-10),2).OnComplete(()=>{
				step10();
			});
		}else if(GameManager.Instance.counter==3){
			cam.transform.DOMove(new Vector3(-3.83f,2.57f,-10),2).OnComplete(()=>{
				step10();
			});
		}else if(GameManager.Instance.counter==4){
			cam.transform.DOMove(new Vector3(3.36f,2.57f,-10),2).OnComplete(()=>{
				step10();
			});
		}
	}
	
	void step10(){
		// count names item1 to item22. The ranges 1–10, 11–18, 19–21 and 22 each have their own
		// target point, where the item pulses in scale endlessly and receives drag6a. A count
		// above 22 does nothing.
		GameManager.Instance.count++;
		if(GameManager.Instance.count<=10){
			GameObject.Find("item"+GameManager.Instance.count).transform.DOMove(new Vector3(-8.04f,-3.61f,0),0.5f).OnComplete(()=>{
				GameObject.Find("item"+GameManager.Instance.count).transform.DOScale(new Vector3(1.071f,1.071f,0),0.5f).SetLoops(-1);
				GameObject.Find("item"+GameManager.Instance.count).AddComponent<drag6a>();
			});
		}else if(GameManager.Instance.count>10 && GameManager.Instance.count<=18){
			GameObject.Find("item"+GameManager.Instance.count).transform.DOMove(new Vector3(1.89f,-3.61f,0),0.5f).OnComplete(()=>{
				GameObject.Find("item"+GameManager.Instance.count).transform.DOScale(new Vector3(1.071f,1.071f,0),0.5f).SetLoops(-1);
				GameObject.Find("item"+GameManager.Instance.count).AddComponent<drag6a>();
			});
		}else if(GameManager.Instance.count>=19 && GameManager.Instance.count<=21){
			GameObject.Find("item"+GameManager.Instance.count).transform.DOMove(new Vector3(-6.91f,0.25f,0),0.5f).OnComplete(()=>{
				GameObject.Find("item"+GameManager.Instance.count).transform.DOScale(new Vector3(1.071f,1.071f,0),0.5f).SetLoops(-1);
				GameObject.Find("item"+GameManager.Instance.count).AddComponent<drag6a>();
			});
		}else if(GameManager.Instance.count==22){
			GameObject.Find("item"+GameManager.Instance.count).transform.DOMove(new Vector3(2.04f,0.25f,0),0.5f).OnComplete(()=>{
				GameObject.Find("item"+GameManager.Instance.count).transform.DOScale(new Vector3(1.071f,1.071f,0),0.5f).SetLoops(-1);
				GameObject.Find("item"+GameManager.Instance.count).AddComponent<drag6a>();
			});
		}
	}
	
	
	public void step11(){
		// The last item of each group (10, 18, 21) opens the next camera view. For example, count
		// 18 leads step9 to raise counter from 2 to 3, after which item19 arrives. After item 22
		// the camera recentres, count is reset for the pillar stage and step12 runs. Any other
		// count brings in the next item.
		if(GameManager.Instance.count==10 || GameManager.Instance.count==18 || GameManager.Instance.count==21){
			step9();
		}else if(GameManager.Instance.count==22){
			cam.transform.DOMove(new Vector3(0.31f,-1.17f,-10),2).OnComplete(()=>{
				GameManager.Instance.count=0;
				step12();
			});
		}else{
			step10();
		}
	}
	
	
	void step12(){
		// Brings the paint pot in and parks the brush above it at offset (-0.03, +1.49).
		paint.transform.DOMove(new Vector3(-3.83f,-3.84f,0),1).OnComplete(()=>{
			brush.transform.DOMove(new Vector3(paint.transform.position.x-0.03f,paint.transform.position.y+1.49f,paint.transform.position.z),0.5f).OnComplete(()=>{
				step13();
			});
		});
	}

	void step13(){
		downArrow(brush.transform.position.x,brush.transform.position.y+0.5f);
		GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color=new  	Color(1,1,1,1);
		brush.GetComponent<BoxCollider>().enabled = true;
		brush.GetComponent<tk2dButton>().enabled = true;
	}
	
	void btn(){
		brush.GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color=new  		Color(1,1,1,0);
		// count now numbers the pillar being painted. The brush dips to y -3.478 and rises before
		// the matching pilar collider is enabled, so the first press enables pilar1.
		GameManager.Instance.count++;
		brush.transform.DOMove(new Vector3(paint.transform.position.x-0.03f,-3.478f,paint.transform.position.z),0.5f).OnComplete(()=>{
			
			brush.transform.DOMove(new Vector3(paint.transform.position.x-0.03f,paint.transform.position.y+1.49f,paint.transform.position.z),0.5f).OnComplete(()=>{
				downArrow(brush.transform.position.x,brush.transform.position.y+0.5f);
				GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color=new  		Color(1,1,1,1);
				GameObject.Find("pilar"+GameManager.Instance.count).GetComponent<BoxCollider>().enabled=true;
				brush.AddComponent<drag6>();
			});
		});
	}
	
	
	public void step14(){
		// count rises once per brush press, so after pillars 1 to 4 the brush returns for another
		// dip. After the fifth, paint and brush move down and the next button appears.
		if(GameManager.Instance.count<=4){
			brush.transform.DOMove(new Vector3(paint.transform.position.x-0.03f,paint.transform.position.y+1.49f,paint.transform.position.z),0.5f).OnComplete(()=>{
				step13();
			});		}
		else{
			paint.transform.DOMove(new Vector3(-3.83f,-6.84f,0),1).OnComplete(()=>{
				brush.transform.DOMove(new Vector3(paint.transform.position.x-0.03f,paint.transform.position.y+1.49f,paint.transform.position.z),0.5f).OnComplete(()=>{
					step15();
				});
			});
		}
	}
	
	
	void step15(){
		loadscene();
	}
	
	
	public void loadscene()
	{
		
		// Shows the next button, starts an endless iTween scale pulse on it and enables its
		// tk2dButton.
		GameObject.Find("next").GetComponent<tk2dSprite>().color=new  Color(255,255,255,255);
		iTween.ScaleTo(GameObject.Find("next"),iTween.Hash("x",1.07f,"y",1.07f,"loopType",iTween.LoopType.loop,"oncomplete","","oncompletetarget",this.gameObject));
		GameObject.Find("next").GetComponent<tk2dButton>().enabled=true;
	}
	

	void nxt_btn()
	{
		// PlayerPrefs.GetInt returns 0 for a missing key, so the flag is written to 1 on the first
		// pass and left unchanged afterwards.
		if(PlayerPrefs.GetInt("level5_saves")==0)
		{
			PlayerPrefs.SetInt("level5_saves",1);
		}
		GameObject.Find("next").GetComponent<tk2dButton>().enabled=false;
		
		Application.LoadLevel("scene1");
	}


	void Update () {
		// Reapplied every frame so the screen stays in landscape-left.
		Screen.orientation = ScreenOrientation.LandscapeLeft;			
	}
}
