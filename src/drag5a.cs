/*
 * Drags a piece onto its outline, the object named after it plus "a". On press the outline shows
 * faintly and the piece's tweens pause. While dragging, the piece is placed once it comes within
 * 0.4 units of the outline in both x and y. On release the tweens restart, the outline hides and
 * the piece returns to its start.
 */
using UnityEngine;
using DG.Tweening;


public class drag5a : drag4 {

	/// <summary>
	/// This is the hook for a placement, and subclasses override it to report to their own scene.
	/// </summary>
	protected virtual void placed(){
		GameObject.Find("scene5").GetComponent<scene5>().step8();
	}

	void place_sprites(GameObject first_object,GameObject second_object){
		// The bounds are strict, so with the outline at (1, 2) a piece at (1.3, 1.7) counts, but
		// one exactly 0.4 away does not.
		if(first_object.transform.position.x>second_object.transform.position.x-0.4f && first_object.transform.position.y>second_object.transform.position.y-0.4f
			&& first_object.transform.position.x<second_object.transform.position.x+0.4f && first_object.transform.position.y<second_object.transform.position.y+0.4f){
			// Removing this component stops later drag and release messages, so OnMouseUp does not
			// snap the placed piece back.
			Destroy(this);
			first_object.transform.position=new Vector3(20,20,0);
			second_object.GetComponent<SpriteRenderer>().color=new Color(1,1,1,1);
			placed();
			// The reward number wraps from 9 back to 1.
			GameManager.Instance.snd++;
			if(GameManager.Instance.snd>9){
				GameManager.Instance.snd=1;
			}
			GameObject.Find("greet"+GameManager.Instance.snd).GetComponent<AudioSource>().Play();
			GameObject.Find("task"+GameManager.Instance.snd).GetComponent<AudioSource>().Play();
			GameObject.Find("pr"+GameManager.Instance.snd).GetComponent<ParticleSystem>().Play();
		}
	}

	protected override void OnMouseDown() {
		base.OnMouseDown();
		GameObject.Find(transform.name+"a").GetComponent<SpriteRenderer>().color=new Color(1,1,1,0.3f);
		transform.DOPause();
		GameObject.Find("click").GetComponent<AudioSource>().Play();
	}

	protected override void OnMouseDrag() {
		base.OnMouseDrag();
		place_sprites(gameObject,GameObject.Find(transform.name+"a"));
	}

	protected override void OnMouseUp(){
		transform.DORestart(true);
		GameObject.Find(transform.name+"a").GetComponent<SpriteRenderer>().color=new Color(1,1,1,0);
		base.OnMouseUp();
	}
}
