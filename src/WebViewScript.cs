using System;
using UnityEngine;

/// <summary>
/// Web view dialog opened by GameManagerScript.WebKoukokuView. Closing undoes what that method
/// changed (time scale, hidden fade canvas, hidden custom banner), then hands the back button to
/// GameManagerScript.DialogCallBack.
/// </summary>
public class WebViewScript : MonoBehaviour
{
    [HideInInspector]
    public bool CustomBannerFlg;

    private Action PrevBackButtonAction;
    private bool ButtonTouchFlg;
    private float PrevTimeScale;

    // Runs as the view is made, before WebKoukokuView stops time.
    void Awake()
    {
        PrevTimeScale = Time.timeScale;
    }

    void Start()
    {
        // The back button closes the view; the previous action comes back on close.
        PrevBackButtonAction = SingletonMonoBehaviour<GameManagerScript>.Instance.BackButtonAction;
        SingletonMonoBehaviour<GameManagerScript>.Instance.BackButtonAction = CloseButtonOn;
    }

    public void CloseButtonOn()
    {
        if (ButtonTouchFlg)
        {
            return;
        }
        ButtonTouchFlg = true;

        GameManagerScript GameMSc = SingletonMonoBehaviour<GameManagerScript>.Instance;

        Time.timeScale = PrevTimeScale;

        // The fade canvas was hidden, so it is searched among inactive objects too.
        if (GameMSc.FadeOnOff)
        {
            foreach (Transform t in FindObjectsOfType<Transform>(true))
            {
                if (t.CompareTag("FadeCanvasTag"))
                {
                    t.gameObject.SetActive(true);
                }
            }
        }

        if (CustomBannerFlg)
        {
            SingletonMonoBehaviour<AdManager>.Instance.ShowCustomBanner();
        }

        GameMSc.BackButtonAction = PrevBackButtonAction;
        GameMSc.DialogCallBack(0);

        Destroy(gameObject);
    }
}
