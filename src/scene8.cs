/*
 * Drives a painting step and then twelve drag items. step1 bounces the brush in and gives it
 * drag8a; colider8 calls step2 once painting is done, and each item's drag8 calls step3 after a
 * match. counter selects item1 to item12. After the twelfth, loadscene shows an ad and the next
 * button, which leads to scene9.
 */
using UnityEngine;

using DG.Tweening;

public class scene8 : MonoBehaviour
{
    void Start()
    {
        Camera.main.aspect = 3.0f / 2.0f;

        // Reset on start, since scene7 and scene9 also use this same counter.
        GameManager.Instance.counter = 0;

        step1();
    }

    void step1()
    {
        GameObject.Find("brush").transform.DOMove(new Vector3(-3.82f, -2.45f, 0.0f), 0.5f, false).SetEase(Ease.OutBounce).OnComplete(
       () => {

           GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);

           GameObject.Find("brush").AddComponent<drag8a>();

       });

    }

    public void step2()
    {
        GameManager.Instance.counter++;

        GameObject.Find("item" + GameManager.Instance.counter).transform.DOMove(new Vector3(0.26f, -2.34f, 0f), 1.0f, false).SetEase(Ease.OutBounce).OnComplete(
         () => {
             GameObject.Find("item" + GameManager.Instance.counter).transform.DOScale(new Vector3(1.071f, 1.071f, 0f), 0.5f).SetLoops(-1, LoopType.Restart);
             GameObject.Find("item" + GameManager.Instance.counter).AddComponent<drag8>();
         });

    }

    public void step3()
    {
        // At 12 the last item has been matched; otherwise step2 increments counter and brings in
        // the next item.
        if (GameManager.Instance.counter == 12)
        {
            step4();
        }
        else
        {
            step2();
        }
    }
    void step4()
    {
        loadscene();

    }
    public void loadscene()
    {

        TsAdsManager.ShowUnityAd();

        GameObject.Find("next").GetComponent<tk2dSprite>().color = new Color(255, 255, 255, 255);

        iTween.ScaleTo(GameObject.Find("next"), iTween.Hash("x", 1.07f, "y", 1.07f, "loopType", iTween.LoopType.loop, "oncomplete", "", "oncompletetarget", gameObject));

        GameObject.Find("next").GetComponent<tk2dButton>().enabled = true;

    }

    void nxt_btn()
    {
        GameObject.Find("next").GetComponent<tk2dButton>().enabled = false;

        Application.LoadLevel("scene9");
    }

    void Update()
    {
        Screen.orientation = ScreenOrientation.LandscapeLeft;
    }
}
