using System;
using UnityEngine;
using TMPro;

/// <summary>
/// Dialog with up to three buttons. Each button calls back with its number (0, 1, 2) and closes
/// the dialog.
/// </summary>
public class PopupScript : MonoBehaviour
{
    public TextMeshProUGUI TitleText;
    public TextMeshProUGUI SetumeiText;

    private Action<int> ParentCallBack;
    private bool ButtonTouchFlg;

    public void SetTitle(string title)
    {
        TitleText.text = title;
    }

    public void SetSetumei(string setumei, float size)
    {
        SetumeiText.text = setumei;
        SetumeiText.fontSize = size;
    }

    public void SetButtonCallBack(Action<int> callBack)
    {
        ParentCallBack = callBack;
    }

    public void Button0()
    {
        ButtonOn(0);
    }

    public void Button1()
    {
        ButtonOn(1);
    }

    public void Button2()
    {
        ButtonOn(2);
    }

    void ButtonOn(int no)
    {
        // A second press before the destroy at frame end is ignored.
        if (ButtonTouchFlg)
        {
            return;
        }
        ButtonTouchFlg = true;

        if (ParentCallBack != null)
        {
            ParentCallBack(no);
        }

        Destroy(gameObject);
    }
}
