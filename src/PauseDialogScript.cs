/*
 * Tap handler for the pause dialog: it plays a confirm sound, pauses the run, removes the dialog
 * and points the shared back-button action at the run manager's pause handler.
 */
using UnityEngine;

using DG.Tweening;
using DW;

public class PauseDialogScript : MonoBehaviour
{
    private RunManagerScript RunManagerSc;

    // Start is called before the first frame update
    void Start()
    {
        RunManagerSc = GameObject.Find("RunManagerObj").GetComponent<RunManagerScript>();
    }

    /// <summary>
    /// タップしたらメニュー開く
    /// </summary>
    public void TapEvent()
    {
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(EN_SE_SYSTEM.SE_PIKO_OK); 

        RunManagerSc.Pause(true);

        // Unity destroys the object at the end of the frame, so the assignment below still runs.
        Destroy(this.gameObject);

    SingletonMonoBehaviour<GameManagerScript>.Instance.BackButtonAction = RunManagerSc.PauseButtonOn;
    }
}
