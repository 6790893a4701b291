/*
 * Passes a health value to the UI slider, which clamps it to its own range.
 */
using UnityEngine;
using UnityEngine.UI;

public class TekiHpSliderScript : MonoBehaviour {
  public Slider HpSlider;

  public void SetHpSlider(float tf) {
    HpSlider.value = tf;
  }
}
