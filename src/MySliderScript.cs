/*
 * Copies a given value into the assigned Slider's value.
 */
using UnityEngine;
using UnityEngine.UI;

public class MySliderScript : MonoBehaviour
{
    public Slider MySlider;

    public void SetMySlider( float tf )
    {
        MySlider.value = tf;
    }

}
