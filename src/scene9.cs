/*
 * Brings five items, item1 to item5, to the same spot one at a time, each made draggable through
 * drag9. step2 moves on until counter reaches 5. loadscene then shows the next button, whose
 * handler sets level7_saves and returns to scene1.
 */
using UnityEngine;


using DG.Tweening;

public class scene9 : MonoBehaviour
{
    void Start()
    {
        Camera.main.aspect = 3.0f / 2.0f;

        GameManager.Instance.counter = 0;

        step1();
    }

    public void step1()
    {
        // Incremented before the lookup, so the first call after Start's reset fetches item1.
        GameManager.Instance.counter++;

        GameObject.Find("item" + GameManager.Instance.counter).transform.DOMove(new Vector3(0.26f, -2.34f, 0f), 1.0f, false).SetEase(Ease.OutBounce).OnComplete(
      () => {
          GameObject.Find("item" + GameManager.Instance.counter).transform.DOScale(new Vector3(1.071f, 1.071f, 0f), 0.5f).SetLoops(-1, LoopType.Restart);
          GameObject.Find("item" + GameManager.Instance.counter).AddComponent<drag9>();
      });
    }

    public void step2()
    {
        // After the fifth item, step3 ends the level; any other value brings in the next item.
        if (GameManager.Instance.counter == 5)
        {
            step3();
        }
        else
        {
            step1();
        }
    }
    void step3()
    {
        loadscene();

    }
    public void loadscene()
    {
        GameObject.Find("next").GetComponent<tk2dSprite>().color = new Color(255, 255, 255, 255);

        iTween.ScaleTo(GameObject.Find("next"), iTween.Hash("x", 1.07f, "y", 1.07f, "loopType", iTween.LoopType.loop, "oncomplete", "", "oncompletetarget", gameObject));

        GameObject.Find("next").GetComponent<tk2dButton>().enabled = true;

    }

    void nxt_btn()
    {
        if (PlayerPrefs.GetInt("level7_saves") == 0)
        {
            PlayerPrefs.SetInt("level7_saves", 1);
        }

        GameObject.Find("next").GetComponent<tk2dButton>().enabled = false;

        Application.LoadLevel("scene1");
    }

    void Update()
    {
        // Set on every frame, so any orientation change is overridden at once.
        Screen.orientation = ScreenOrientation.LandscapeLeft;
    }
}
