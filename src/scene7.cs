/*
 * Runs a level of eleven items, item1 to item11, brought in one at a time. Items 1–5 bounce to a
 * left spot and items 6–11 to a right spot, and each gets a drag7 once it lands. counter on
 * GameManager is the shared step index; step3 advances it. After item 11, the next button appears,
 * and its handler marks level6_saves and returns to scene1.
 */
using UnityEngine;

using DG.Tweening;

public class scene7 : MonoBehaviour
{
    void Start()
    {
        Camera.main.aspect = 3.0f / 2.0f;

        GameManager.Instance.counter = 0;

        step1();
    }

    void step1()
    {
        GameManager.Instance.counter++;
        
        // On the sixth item the camera first pans for two seconds to x 4.79, toward the right
        // spot, and only then does step2 run.
        if(GameManager.Instance.counter ==6)
        {
       
			GameObject.Find("Main Camera").transform.DOMove(new Vector3(4.790001f, 0, -10f), 2.0f, false).OnComplete(
			() =>{
				step2();
			});

        }
        else
           step2();
    }

    void step2()
    {
        if(GameManager.Instance.counter < 6)
        {
            GameObject.Find("item" + GameManager.Instance.counter).transform.DOMove(new Vector3(-8.58f, -1.61f, 0f), 1.0f, false).SetEase(Ease.OutBounce).OnComplete(
            () =>{
                // The lambda reads counter when the tween ends, so counter must not change during
                // the one-second move, or a different item would be scaled and made draggable.
                GameObject.Find("item" + GameManager.Instance.counter).transform.DOScale(new Vector3(1.071f, 1.071f, 0f), 0.5f).SetLoops(-1, LoopType.Restart);
                GameObject.Find("item" + GameManager.Instance.counter).AddComponent<drag7>();
            });
        }

        else if(GameManager.Instance.counter >5 && GameManager.Instance.counter < 12)
        {
            GameObject.Find("item" + GameManager.Instance.counter).transform.DOMove(new Vector3(6.3f, -1.61f, 0f), 1.0f, false).SetEase(Ease.OutBounce).OnComplete(
            () =>{
                GameObject.Find("item" + GameManager.Instance.counter).transform.DOScale(new Vector3(1.071f, 1.071f, 0f), 0.5f).SetLoops(-1, LoopType.Restart);
                GameObject.Find("item" + GameManager.Instance.counter).AddComponent<drag7>();
            });
        }
    }

    public void step3()
    {
        if (GameManager.Instance.counter == 11)
        {
            step4();
        }
        else
        {
            step1();
        }
    }
    void step4()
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
        // The flag only ever goes from 0 to 1.
        if (PlayerPrefs.GetInt("level6_saves") == 0)
        {
            PlayerPrefs.SetInt("level6_saves", 1);
        }

        GameObject.Find("next").GetComponent<tk2dButton>().enabled = false;

        Application.LoadLevel("scene1");
    }

    void Update()
    {
        Screen.orientation = ScreenOrientation.LandscapeLeft;
    }

}
