/*
 * Keeps one instance alive across scene loads; any later duplicate destroys its own GameObject in
 * Awake.
 */
using UnityEngine;

public class BgSoundController : MonoBehaviour {


	public static BgSoundController Instance
	{
		get{
			return instance;
		}
	}
	static BgSoundController instance = null;
	
	void Awake()
	{
		if(instance != null && instance != this)
		{
			Destroy(this.gameObject);
			return;
		}
		instance = this;
		DontDestroyOnLoad (this.gameObject);
	}
}
