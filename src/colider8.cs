/*
 * When the brush's trigger touches the paint object, each touch raises the paint's alpha by 0.05.
 * Once alpha passes 1, the brush locks, a cheer and particle effect play, and both arrows hide.
 * The brush then slides off, and scene8.step2 brings in the first item.
 */
using UnityEngine;

using DG.Tweening;

public class colider8 : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
    }
    void OnTriggerEnter(Collider other)
    {
        // Only the object named brush reacts, so this component does nothing on any other object.
        if (gameObject.transform.name == "brush")
        {
            print("dumpercalling");


            if (other.gameObject.name == "paint")
            {

                if (GameObject.Find("paint").GetComponent<SpriteRenderer>().color.a <= 1f)
                {
                    GameObject.Find("paint").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("paint").GetComponent<SpriteRenderer>().color.a + 0.05f);
                }
                else
                {
                    Destroy(gameObject.GetComponent<drag8a>());

                    other.gameObject.GetComponent<BoxCollider>().enabled = false;
                    gameObject.GetComponent<BoxCollider>().enabled = false;

                    // snd cycles from 1 to 9 and picks which greet, task and pr objects fire; from
                    // 9 it becomes 10 and wraps to 1.
                    GameManager.Instance.snd++;
                    if (GameManager.Instance.snd > 9)
                        GameManager.Instance.snd = 1;

                    GameObject.Find("greet" + GameManager.Instance.snd).GetComponent<AudioSource>().Play();
                    GameObject.Find("task" + GameManager.Instance.snd).GetComponent<AudioSource>().Play();
                    GameObject.Find("pr" + GameManager.Instance.snd).GetComponent<ParticleSystem>().Play();

                    GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);

                    GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);

                    // step2 waits until the two-second slide has finished.
                    gameObject.transform.DOMove(new Vector3(6.0f, 0f, 0f), 2.0f, false).OnComplete(
                    () => {

                        GameObject.Find("scene8").GetComponent<scene8>().step2();

                    });
                }
            }
        }
    }
    // Update is called once per frame
    void Update()
    {

    }
}
