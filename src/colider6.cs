/*
 * Handles the level-4 finish pieces: the trowel fills the current cement layer, the kandi is set
 * on the current cemented spot, and the brush paints the current pillar. Each case reports to
 * scene6 with a different step. GameManager.counter picks the layer and GameManager.count picks
 * the kandi's and brush's target.
 */
using UnityEngine;

public class colider6 : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}


	void OnTriggerStay(Collider other){

		// Each stay call adds 0.007 alpha to the layer, e.g. counter 2 matches only layer2, and
		// takes the same amount from the trowel's cement sprite (the first child of the first
		// child). A layer starting at alpha 0 is full after about 143 calls, and the call after
		// that gives the reward.
		if(this.gameObject.name == "showelP" && other.gameObject.name == "layer"+GameManager.Instance.counter){
			if(other.gameObject.GetComponent<SpriteRenderer>().color.a <= 1f){
				other.gameObject.GetComponent<SpriteRenderer>().color = new Color(1,1,1,other.gameObject.GetComponent<SpriteRenderer>().color.a + 0.007f);
				this.gameObject.transform.GetChild(0).GetChild(0).GetComponent<SpriteRenderer>().color = new Color(1,1,1,this.gameObject.transform.GetChild(0).GetChild(0).GetComponent<SpriteRenderer>().color.a - 0.007f);
			}
			else{
				// snd runs from 1 to 9 and then wraps, so after reward 9 the next one is greet1,
				// task1 and pr1.
				GameManager.Instance.snd++;
				if(GameManager.Instance.snd>9){
					GameManager.Instance.snd =1;
				}
				GameObject.Find("greet"+GameManager.Instance.snd).GetComponent<AudioSource>().Play();
				GameObject.Find("task"+GameManager.Instance.snd).GetComponent<AudioSource>().Play();
				GameObject.Find("pr"+GameManager.Instance.snd).GetComponent<ParticleSystem>().Play();
				GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
				// Turning off both colliders stops the stay calls, so the reward and step6 happen
				// once per layer.
				other.gameObject.GetComponent<BoxCollider>().enabled = false;
				this.gameObject.GetComponent<BoxCollider>().enabled = false;
				GameObject.Find("scene6").GetComponent<scene6>().step6();
			}
		}
	}


	void OnTriggerEnter(Collider other){

		if(this.gameObject.name == "showelP" && other.gameObject.name == "layer"+GameManager.Instance.counter){
			// Removing drag6 keeps the mouse from moving the trowel or snapping it back. The
			// trowel is then placed on the layer's first child, its place marker, where the stay
			// calls fill the layer.
			Destroy(this.gameObject.GetComponent<drag6>());
			this.gameObject.transform.position = other.gameObject.transform.GetChild(0).position;
		}

		// For example, with count 1 the kandi takes only cemented1 and the brush takes only
		// pilar1.
		if(this.gameObject.name == "kandi" && other.gameObject.name == "cemented"+GameManager.Instance.count){
			Destroy(this.gameObject.GetComponent<drag6>());
			GameObject.Find("scene6").GetComponent<scene6>().step7();
		}

		if(this.gameObject.name == "brush" && other.gameObject.name == "pilar"+GameManager.Instance.count){
			Destroy(this.gameObject.GetComponent<drag6>());
			Color color = other.gameObject.GetComponent<SpriteRenderer>().color;
			other.gameObject.GetComponent<SpriteRenderer>().color = new Color(color.r,color.g,color.b,1);
			GameObject.Find("scene6").GetComponent<scene6>().step14();
		}
	}
}
