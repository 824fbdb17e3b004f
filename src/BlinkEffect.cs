/*
 * Repeatedly hides and shows the object's tk2dSprite, switching its white colour between alpha 0
 * and 1 after random waits of up to one second.
 */
using UnityEngine;
using System.Collections;

public class BlinkEffect : MonoBehaviour {

	// Use this for initialization
	void Start () {
		StartCoroutine (blinkEffect());
	}

	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator blinkEffect()
	{
        this.gameObject.GetComponent<tk2dSprite>().color = new Color(1,1,1, 0);

		yield return new WaitForSeconds(Random.Range (0f,1f));

        this.gameObject.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);

		yield return new WaitForSeconds(Random.Range (0f,1f));
		// Starts a fresh run of this coroutine so the cycle repeats.
		StartCoroutine (blinkEffect());
	}
}
