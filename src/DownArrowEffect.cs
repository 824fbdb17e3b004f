/*
 * Moves the object back and forth forever between its starting height and 0.2 units lower, at a
 * steady linear speed.
 */
using UnityEngine;

public class DownArrowEffect : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        iTween.MoveTo(gameObject, iTween.Hash("y", transform.position.y - 0.2f, "loopType", iTween.LoopType.pingPong, "speed", .5f, "easeType", iTween.EaseType.linear));
    }

}
