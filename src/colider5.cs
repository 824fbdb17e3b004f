/*
 * Handles trigger contacts for several named draggable objects and reports finished actions to the
 * scene5 controller. OnTriggerEnter picks its branch by this object's own name. When barel meets
 * bowl, or barel2 meets rod, it locks both objects, hides both arrows and calls a scene5 step.
 * When showelP meets a tagged target, it stops dragging, snaps onto the target and plays a
 * matching animation. While showelP stays over that target, OnTriggerStay fades the target in and
 * its own grandchild sprite out, then plays feedback, disables both colliders and calls
 * scene5.step6.
 */
using UnityEngine;

public class colider5 : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}


	/// <summary>
	/// Runs on each physics step while the overlap lasts, and each call shifts both alphas by
	/// 0.007. Starting from alpha 0, the target passes 1 after about 143 calls, and only then does
	/// the else branch run. Both colors are rebuilt as white, so any tint on either sprite is
	/// replaced.
	/// </summary>
	void OnTriggerStay(Collider other){

		if(this.gameObject.name == "showelP"){
			if(other.gameObject.tag == "tag1" || other.gameObject.tag == "tag2" || other.gameObject.tag == "tag3" || other.gameObject.tag == "tag4" || other.gameObject.tag == "tag5"  || other.gameObject.tag == "tag6"){
					if(other.gameObject.GetComponent<SpriteRenderer>().color.a <= 1f){
						other.gameObject.GetComponent<SpriteRenderer>().color = new Color(1,1,1,other.gameObject.GetComponent<SpriteRenderer>().color.a + 0.007f);
						this.gameObject.transform.GetChild(0).GetChild(0).GetComponent<SpriteRenderer>().color = new Color(1,1,1,this.gameObject.transform.GetChild(0).GetChild(0).GetComponent<SpriteRenderer>().color.a - 0.007f);
					}
					else{
						// snd cycles through 1 to 9: from 9 it becomes 10 and wraps to 1, so
						// greet1, task1 and pr1 are looked up next; GameObject.Find returns null
						// if such a name is absent.
						GameManager.Instance.snd++;
						if(GameManager.Instance.snd>9){
							GameManager.Instance.snd =1;
						}
						GameObject.Find("greet"+GameManager.Instance.snd).GetComponent<AudioSource>().Play();
						GameObject.Find("task"+GameManager.Instance.snd).GetComponent<AudioSource>().Play();
						GameObject.Find("pr"+GameManager.Instance.snd).GetComponent<ParticleSystem>().Play();
						// Disabling and then rebinding the child's Animator stops the wall
						// animation started in OnTriggerEnter and resets its animated properties.
						this.gameObject.transform.GetChild(0).GetComponent<Animator>().enabled = false;
						this.gameObject.transform.GetChild(0).GetComponent<Animator>().Rebind();
						GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
						// Turning off both colliders ends the contact, so this completion branch
						// does not repeat.
						other.gameObject.GetComponent<BoxCollider>().enabled = false;
						this.gameObject.GetComponent<BoxCollider>().enabled = false;
						this.gameObject.transform.GetChild(0).GetComponent<tk2dSprite>().SortingOrder = 32;
						this.gameObject.transform.GetChild(0).GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = 33;
						GameObject.Find("scene5").GetComponent<scene5>().step6();
					}
			}

		}
	}


	void OnTriggerEnter(Collider other){

		if(this.gameObject.transform.name == "barel"){
			print("dumpercalling");
			if(other.gameObject.name=="bowl"){
				
				// Both colliders are disabled along with removing drag5, so this pairing fires
				// once.
				Destroy(this.gameObject.GetComponent<drag5>());
				other.gameObject.GetComponent<BoxCollider>().enabled = false;
				this.gameObject.GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
				GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
				GameObject.Find("scene5").GetComponent<scene5>().step2();

			}
		}

		if(this.gameObject.transform.name == "barel2"){
			print("dumpercalling");
			if(other.gameObject.name=="rod"){
				
				Destroy(this.gameObject.GetComponent<drag5>());
				other.gameObject.GetComponent<BoxCollider>().enabled = false;
				this.gameObject.GetComponent<BoxCollider>().enabled = false;
						GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
						GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
				GameObject.Find("scene5").GetComponent<scene5>().step11();

			}
		}

		if(this.gameObject.transform.name == "showelP"){

			if(other.gameObject.tag == "tag1"){
				// drag5 is removed before snapping to the target's first child; the tag branches
				// differ only in the Animator state they play.
				Destroy(this.gameObject.GetComponent<drag5>());
				this.gameObject.transform.position = other.gameObject.transform.GetChild(0).position;

				this.gameObject.transform.GetChild(0).GetComponent<Animator>().Play("leftWall");
			}else if(other.gameObject.tag == "tag2"){
				Destroy(this.gameObject.GetComponent<drag5>());
				this.gameObject.transform.position = other.gameObject.transform.GetChild(0).position;
				this.gameObject.transform.GetChild(0).GetComponent<Animator>().Play("backwall");
			}
			else if(other.gameObject.tag == "tag3"){
				Destroy(this.gameObject.GetComponent<drag5>());
				this.gameObject.transform.position = other.gameObject.transform.GetChild(0).position;
				this.gameObject.transform.GetChild(0).GetComponent<Animator>().Play("rightwall");
			}
			else if(other.gameObject.tag == "tag4"){
				Destroy(this.gameObject.GetComponent<drag5>());
				this.gameObject.transform.position = other.gameObject.transform.GetChild(0).position;
				this.gameObject.transform.GetChild(0).GetComponent<Animator>().Play("samllwall");
			}
			else if(other.gameObject.tag == "tag5"){
				Destroy(this.gameObject.GetComponent<drag5>());
				this.gameObject.transform.position = other.gameObject.transform.GetChild(0).position;
				this.gameObject.transform.GetChild(0).GetComponent<Animator>().Play("leftWall1");
			}
			else if(other.gameObject.tag == "tag6"){
				Destroy(this.gameObject.GetComponent<drag5>());
				this.gameObject.transform.position = other.gameObject.transform.GetChild(0).position;
				this.gameObject.transform.GetChild(0).GetComponent<Animator>().Play("rightwall1");
			}	


		}



	}						
	
	// Update is called once per frame
	void Update () {
		
	}
}
