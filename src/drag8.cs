/*
 * Lets the player drag an item onto its matching target, whose name is the item's name plus "a".
 * The target shows faintly while the item is dragged. A drop within 0.4 units on both axes hides
 * the item, reveals the target, plays a cheer and asks scene8 for the next item; otherwise release
 * returns the item home.
 */
using UnityEngine;
using System;

using DG.Tweening;


[RequireComponent(typeof(BoxCollider))]

public class drag8 : MonoBehaviour
{


    private Vector3 screenPoint;

    /// <summary>
    /// Gap between the item and the pointer's world point at press time, so the item keeps its grab
    /// point while dragged.
    /// </summary>
    private Vector3 offset;

    public Vector3 pos;
    public int sortOrder;
    private void Start()
    {
        // Home position that OnMouseUp sends the item back to.
        pos = gameObject.transform.position;

        sortOrder = GetComponent<SpriteRenderer>().sortingOrder;
    }

    public event Action ActionDownEvent;
    public event Action ActionMoveEvent;
    public event Action ActionUpEvent;

    void place_sprites(string first_object, string second_object)
    {

        // Box test around the target. For example, an item at (1.0, 2.0) and a target at (1.3,
        // 1.8) differ by 0.3 and 0.2, both under 0.4, so the item snaps.
        if (GameObject.Find(first_object).transform.position.x > GameObject.Find(second_object).transform.position.x - 0.4f)
        {
            if (GameObject.Find(first_object).transform.position.y > GameObject.Find(second_object).transform.position.y - 0.4f)
            {
                if (GameObject.Find(first_object).transform.position.x < GameObject.Find(second_object).transform.position.x + 0.4f)
                {
                    if (GameObject.Find(first_object).transform.position.y < GameObject.Find(second_object).transform.position.y + 0.4f)
                    {

                        // With this component destroyed, the release no longer runs OnMouseUp. The
                        // item therefore stays at (20, 20), and the target stays opaque instead of
                        // being reset.
                        Destroy(GameObject.Find(first_object).GetComponent<drag8>());

                        GameObject.Find(first_object).transform.position = new Vector3(20f, 20f, 0f);
                        GameObject.Find(second_object).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);


                        GameObject.Find("scene8").GetComponent<scene8>().step3();

                        GameManager.Instance.snd++;

                        if (GameManager.Instance.snd > 9)
                            GameManager.Instance.snd = 1;

                        GameObject.Find("greet" + GameManager.Instance.snd).GetComponent<AudioSource>().Play();
                        GameObject.Find("task" + GameManager.Instance.snd).GetComponent<AudioSource>().Play();
                        GameObject.Find("pr" + GameManager.Instance.snd).GetComponent<ParticleSystem>().Play();


                        GetComponent<SpriteRenderer>().sortingOrder = -1;

                    }
                }
            }
        }
    }

    void OnMouseDown()
    {
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        GameObject.Find(gameObject.transform.name + "a").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.3f);
        // Pauses the looping scale tween that scene8 started, so it doesn't fight the drag;
        // OnMouseUp restarts it.
        gameObject.transform.DOPause();


        GetComponent<SpriteRenderer>().sortingOrder = 200;

        GameObject.Find("click").GetComponent<AudioSource>().Play();

        if (ActionDownEvent != null)
        {
            ActionDownEvent();
        }

    }


    void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);

        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        gameObject.transform.position = new Vector3(curPosition.x, curPosition.y, 0f);

        // Checked on every drag frame, so a snap happens as soon as the item enters the box,
        // before release.
        place_sprites(transform.name, transform.name + "a");

        if (ActionMoveEvent != null)
        {
            ActionMoveEvent();
        }

    }

    void OnMouseUp()
    {
        Cursor.visible = true;



        gameObject.transform.DORestart(true);


        GameObject.Find(gameObject.transform.name + "a").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        iTween.Resume(gameObject);
        GetComponent<SpriteRenderer>().sortingOrder = 60;

        // Returns an unmatched item to its home position.
        gameObject.transform.position = pos;

        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }
    }

}
