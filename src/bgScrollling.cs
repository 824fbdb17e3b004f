/*
 * Scrolls the shared material's main texture sideways over time and restores its saved offset on
 * disable, after raising two named particle systems' sorting order and playing them.
 */
using UnityEngine;



public class bgScrollling : MonoBehaviour {

	public float speed;

	Vector2 savedOffset;
	// Use this for initialization
	void Start () {
		
		savedOffset = GetComponent<Renderer>().sharedMaterial.GetTextureOffset ("_MainTex");

        GameObject.Find("collision").GetComponent<Renderer>().sortingOrder = 50;
        GameObject.Find("collision").GetComponent<ParticleSystem>().Play();

        GameObject.Find("partical1").GetComponent<Renderer>().sortingOrder = 50;
        GameObject.Find("partical1").GetComponent<ParticleSystem>().Play();

    }

	void  Update (){

		// Wraps time times speed into 0..1; at 25 seconds with speed 0.1, offset is 0.5.
		float offset = Mathf.Repeat (Time.time * speed, 1f);
        Debug.Log("X1 :" + offset);
		GetComponent<Renderer>().sharedMaterial.SetTextureOffset ("_MainTex", new Vector2(offset,0));

	}
	
	void  OnDisable (){
		// The change was on the shared material, so the saved offset is put back.
		GetComponent<Renderer>().sharedMaterial.SetTextureOffset ("_MainTex", savedOffset);
	}


}
