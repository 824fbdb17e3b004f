/*
 * Keeps game-wide counters and flags on one object, which is created the first time Instance is
 * read and kept across scene loads.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {

	public int snd, counter, count, lv;
	public bool p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11, p12, p13;

	public static GameManager Instance
	{
		get{
			if(instance == null)
			{
				instance = new GameObject("GameManager").AddComponent<GameManager>();
				DontDestroyOnLoad (instance.gameObject);
			}
			return instance;
		}
	}
	static GameManager instance = null;
}
