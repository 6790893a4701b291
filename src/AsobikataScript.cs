using System;
using UnityEngine;

/// <summary>
/// How-to-play dialog. Closing calls back with true and removes the dialog.
/// </summary>
public class AsobikataScript : MonoBehaviour
{
    private Action<bool> ParentCallBack;
    private bool ButtonTouchFlg;

    public void SetCallBackFunc(Action<bool> callBack)
    {
        ParentCallBack = callBack;
    }

    public void CloseButtonOn()
    {
        if (ButtonTouchFlg)
        {
            return;
        }
        ButtonTouchFlg = true;

        if (ParentCallBack != null)
        {
            ParentCallBack(true);
        }

        Destroy(gameObject);
    }
}
