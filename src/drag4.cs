/*
 * Lets the mouse drag an object with a BoxCollider, and puts it back where it stood at Start when
 * the button is let go.
 */
using UnityEngine;


[RequireComponent(typeof(BoxCollider))]
public class drag4 : MonoBehaviour {

	private Vector3 screenPoint;
	private Vector3 offset;
	public Vector3 pos;
	void Start(){
		pos=this.gameObject.transform.position;
	}

	protected virtual void OnMouseDown() {
		// The offset keeps the grabbed point under the cursor. screenPoint is not assigned in this
		// class, so the pointer is read at depth 0.
		offset = this.gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
	}

	protected virtual void OnMouseDrag() {
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z)) + offset;
		this.gameObject.transform.position = new Vector3(curPosition.x, curPosition.y, 0.0f);
	}

	protected virtual void OnMouseUp(){
		this.gameObject.transform.position=pos;
	}
}
