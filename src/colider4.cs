/*
 * Handles a level-3 piece's trigger touching the rots or the truck, and moves the level on by
 * calling the scene4 step for that piece. GameManager's p1 and p2 flags gate the hoe and barrel
 * cases and are cleared when used, so each case fires once for each time the flag is set. take()
 * stops the dragging and hides the hint arrow, and most branches also switch off the piece's
 * collider so that it sends no further contacts.
 */
using UnityEngine;
using DG.Tweening;

public class colider4 : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}


	/// <summary>
	/// Removing drag4 means the mouse no longer moves the piece and no longer snaps it back on
	/// release.
	/// </summary>
	void take(){
		Destroy(this.gameObject.GetComponent<drag4>());
		GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
	}


	void OnTriggerEnter(Collider other){

		if(other.gameObject.name == "rots"){
			if(this.gameObject.name == "hoe" && GameManager.Instance.p1){
				GameManager.Instance.p1 = false;
				take();
				this.gameObject.GetComponent<BoxCollider>().enabled = false;
				// The hoe glides to (4.28, 0.58) over 1.5 s, and step2 runs only when that move
				// ends.
				this.gameObject.transform.DOMove(new Vector3(4.28f,0.58f,0f),1.5f).OnComplete(() => {
					scene4.instance.step2();
				});
			}
			else if(this.gameObject.name == "hoe" && GameManager.Instance.p2){
				// The hoe's second contact goes on to step3 at once and leaves the hoe where it
				// was dropped.
				GameManager.Instance.p2 = false;
				take();
				this.gameObject.GetComponent<BoxCollider>().enabled = false;
				scene4.instance.step3();
			}
			else if(this.gameObject.name == "bucket" || this.gameObject.name == "cement"){
				take();
				this.gameObject.GetComponent<BoxCollider>().enabled = false;
				this.gameObject.transform.DOMove(new Vector3(7.28f,0.58f,0f),1.5f).OnComplete(() => {
					if(this.gameObject.name == "bucket"){
						scene4.instance.step4();
					}else{
						scene4.instance.step5();
					}
				});
			}
			else if(scene4.instance.barrels.Contains(this.gameObject) && GameManager.Instance.p1){
				GameManager.Instance.p1 = false;
				take();
				scene4.instance.step6();
			}
		}

		if(other.gameObject.name == "truck" && scene4.instance.barrels.Contains(this.gameObject) && GameManager.Instance.p2){
			GameManager.Instance.p2 = false;
			take();
			this.gameObject.GetComponent<BoxCollider>().enabled = false;
			scene4.instance.step10();
		}
	}
}
