/*
 * Advances a shared counter on GameManager, cycling it through 1 to 10. It then plays the greet
 * and task audio and the pr particle system whose names end in that number.
 */
using UnityEngine;

public class sounding : MonoBehaviour {
	// Use this for initialization
	void Start () {
	}
	public void all_sound()
	{
		GameManager.Instance.snd+=1;
		// If snd is 10, it becomes 11 and resets to 1, so the names stay in the range 1 to 10 as
		// long as snd starts within 0 to 10.
		if(GameManager.Instance.snd>10)
		{
			GameManager.Instance.snd=1;
		}
		GameObject.Find("greet"+GameManager.Instance.snd).GetComponent<AudioSource>().Play();
		GameObject.Find("task"+GameManager.Instance.snd).GetComponent<AudioSource>().Play();
		GameObject.Find("pr"+GameManager.Instance.snd).GetComponent<ParticleSystem>().Play();
	}

	// Update is called once per frame
	void Update () {
	
	}
}
