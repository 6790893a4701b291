/*
 * Copies a given value into the assigned Image's fill amount.
 */
using UnityEngine;
using UnityEngine.UI;

public class MyImageFillScript : MonoBehaviour
{
    public Image MyImage;

    public void SetMyFillImage( float tf )
    {
        MyImage.fillAmount = tf;
    }
}
