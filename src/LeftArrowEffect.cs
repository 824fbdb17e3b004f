/*
 * Moves the object back and forth forever between its starting x and 0.2 units to the left, at a
 * steady linear speed.
 */
using UnityEngine;

public class LeftArrowEffect : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        iTween.MoveTo(gameObject, iTween.Hash("x", transform.position.x - 0.2f, "loopType", iTween.LoopType.pingPong, "speed", .5f, "easeType", iTween.EaseType.linear));
    }

}
