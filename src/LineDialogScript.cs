/*
 * A dialog whose add button opens an external page and whose close button notifies the parent
 * through a callback and then destroys the dialog.
 */
using UnityEngine;
using TMPro;

public class LineDialogScript : MonoBehaviour {

    private System.Action<int> ParentCallBack;
    private bool ButtonTouchFlg;
    
    private void Start() {
        ButtonTouchFlg = false;
    }

    public void SetButtonCallBack( System.Action<int> callBack ) {
        ParentCallBack = callBack;
    }

    public void TuikaButtonOn() {
        //LINE追加ボタン押下

        if ( ButtonTouchFlg ) {
            return;
        }

        //フォローダイアログ待ち時間フラグ
        PlayerDataManagerScript.Instance.WebWaitFlg = true;

        SoundManager.Instance.PlaySE( EN_SE_SYSTEM.SE_PIKO_OK );

        Application.OpenURL( "https://line.me/R/ti/p/%40sampleaccount" );
    }

    public void CloseButtonOn() {
        if ( ButtonTouchFlg ) {
            return;
        }
        // Set before the callback so that any further close or add press is ignored while the
        // object waits for destruction.
        ButtonTouchFlg = true;

        // The callback is optional; when set, the parent receives 0.
        if ( ParentCallBack != null ) {
            ParentCallBack( 0 );
        }

        Destroy( gameObject );
    }
}
