/*
 * Lets the player drag a sprite and drop it onto its matching target, the object named after it
 * plus "a". On press it records the grab offset, shows the target faintly and lifts the sprite
 * above others. Each drag step moves it and tests for a match. A match retires the sprite, reveals
 * the target, advances scene7 and plays feedback. Release returns the sprite to its start.
 */
using UnityEngine;
using DG.Tweening;


[RequireComponent(typeof(BoxCollider))]
public class drag7 : MonoBehaviour {
	
	public event System.Action ActionDownEvent;
	
	public event System.Action ActionMoveEvent;
	
	public event System.Action ActionUpEvent;
	
	private Vector3 screenPoint;
	private Vector3 offset;
	/// <summary>
	/// Start position captured in Start; OnMouseUp moves the sprite back here.
	/// </summary>
	public Vector3 pos;
	public int sortOrder;
	void Start(){
		pos=this.gameObject.transform.position;
		sortOrder=this.gameObject.GetComponent<SpriteRenderer>().sortingOrder;
	}
	

		void place_sprites(string first_object,string second_object){
			// Match needs the sprite strictly inside a 0.8 by 0.8 box centred on the target, e.g.
			// target at (2,1) accepts x between 1.6 and 2.4.
			if(GameObject.Find(first_object).transform.position.x>GameObject.Find(second_object).transform.position.x-0.4f){
				if(GameObject.Find(first_object).transform.position.y>GameObject.Find(second_object).transform.position.y-0.4f){
					if(GameObject.Find(first_object).transform.position.x<GameObject.Find(second_object).transform.position.x+0.4f){
						if(GameObject.Find(first_object).transform.position.y<GameObject.Find(second_object).transform.position.y+0.4f){
							Destroy(GameObject.Find(first_object).GetComponent<drag7>());
							GameObject.Find(first_object).transform.position=new Vector3(20,20,0);
							GameObject.Find(second_object).GetComponent<SpriteRenderer>().color=new  Color(1,1,1,1);
							GameObject.Find("scene7").GetComponent<scene7>().step3();
							// Cycles 1 to 9: at 9 it becomes 10 and wraps to 1, picking which
							// greet, task and pr objects fire.
							GameManager.Instance.snd++;
							if(GameManager.Instance.snd>9){
								GameManager.Instance.snd=1;
							}
							GameObject.Find("greet"+GameManager.Instance.snd).GetComponent<AudioSource>().Play();
							GameObject.Find("task"+GameManager.Instance.snd).GetComponent<AudioSource>().Play();
							GameObject.Find("pr"+GameManager.Instance.snd).GetComponent<ParticleSystem>().Play();	
							this.gameObject.GetComponent<SpriteRenderer>().sortingOrder=-1;
						}
					}
				}
			}
		}
	





	void OnMouseDown() {
		
		// Keeping this offset stops the sprite jumping so its grab point stays under the cursor.
		offset = this.gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		GameObject.Find(transform.name+"a").GetComponent<SpriteRenderer>().color=new  Color(1,1,1,0.3f);
		transform.DOPause();
		this.gameObject.GetComponent<SpriteRenderer>().sortingOrder=200;
		GameObject.Find("click").GetComponent<AudioSource>().Play();
		if (ActionDownEvent != null) {
			ActionDownEvent ();
		}
	}
	
	void OnMouseDrag() {
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		
		this.gameObject.transform.position = new Vector3(curPosition.x, curPosition.y, 0.0f);		
		
		
		place_sprites(transform.name,transform.name+"a");
		
		if (ActionMoveEvent != null) {
			ActionMoveEvent ();
		}
	}
	
	void OnMouseUp(){
	Cursor.visible=true;
		transform.DORestart(true);
		GameObject.Find(transform.name+"a").GetComponent<SpriteRenderer>().color=new  Color(1,1,1,0);
		iTween.Resume(this.gameObject);
		this.gameObject.GetComponent<SpriteRenderer>().sortingOrder=60;
		// Any drop without a match sends the sprite back to its start.
		this.gameObject.transform.position=pos;
		if (ActionUpEvent != null) {
			ActionUpEvent ();
		}
	}
}
