using UnityEngine;

public class ArrowEffect : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        iTween.ScaleTo(gameObject, iTween.Hash("x", 0.98, "loopType", iTween.LoopType.pingPong, "speed", .1f, "easeType", iTween.EaseType.linear));
    }

    // Update is called once per frame
    void Update()
    {

    }

}
