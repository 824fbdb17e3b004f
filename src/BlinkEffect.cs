using UnityEngine;
using System.Collections;

public class BlinkEffect : MonoBehaviour {

	float time;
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

		time = Random.Range (0f,1f); 

		yield return new WaitForSeconds(time);

        this.gameObject.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 1);

        time = Random.Range (0f,1f); 
		yield return new WaitForSeconds(time);
		StartCoroutine (blinkEffect());
	}
}
