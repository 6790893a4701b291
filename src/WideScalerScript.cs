/*
 * Scales this object uniformly once by how far the screen's width-to-height ratio departs from
 * 0.56338, plus 0.1; a 1080x1920 screen gives 0.5625, so the scale is 0.56338/0.5625 + 0.1 ≈ 1.10,
 * and an exact match leaves the scale untouched.
 */
using UnityEngine;
using UnityEngine.UI;

public class WideScalerScript : MonoBehaviour {
    // Use this for initialization
    void Awake () {
        float tmp_i = (float)Screen.width / Screen.height;
        if (tmp_i > 0.56338f)
        {
            float tmp_s = (tmp_i / 0.56338f) + 0.1f;
            gameObject.transform.localScale = new Vector3(tmp_s, tmp_s, tmp_s);
        }
        else if (tmp_i < 0.56338f)
        {
            float tmp_s = (0.56338f / tmp_i) + 0.1f;
            gameObject.transform.localScale = new Vector3(tmp_s, tmp_s, tmp_s);
        }
    }

}
