/*
 * Places pieces as drag5a does, but reports each placement to scene6's step11 instead of scene5's
 * step8.
 */
using UnityEngine;


public class drag6a : drag5a {

	protected override void placed(){
		GameObject.Find("scene6").GetComponent<scene6>().step11();
	}
}
