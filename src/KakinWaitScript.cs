/*
 * Animates a wait label by cycling it through four texts: the base text followed by zero to three
 * dots, moving on every half second.
 */
using UnityEngine;
using DG.Tweening.Core.Easing;

public class KakinWaitScript : MonoBehaviour {

    public TMPro.TextMeshProUGUI WaitLabel;

    private int Kind;

    float ChTimeCt;

    // Start is called before the first frame update
    void Start() {
        ChTimeCt = 0.5f;
        Kind = 0;

        WaitLabel.text = "正在通讯";
    }

    // Update is called once per frame
    void Update() {
        // Kind is the current step, 0 to 3, and wraps from 3 back to 0. The timer resets to 0.5
        // seconds after each change, so a long frame moves on only one step.
        ChTimeCt -= Time.deltaTime;
        if ( ChTimeCt <= 0 ) {
            if ( Kind == 0 ) {
                WaitLabel.text = "正在通讯・";
                Kind = 1;
            }
            else if ( Kind == 1 ) {
                WaitLabel.text = "正在通讯・・";
                Kind = 2;
            }
            else if ( Kind == 2 ) {
                WaitLabel.text = "正在通讯・・・";
                Kind = 3;
            }
            else if ( Kind == 3 ) {
                WaitLabel.text = "正在通讯";
                Kind = 0;
            }

            ChTimeCt = 0.5f;
        }
    }
}
