/*
 * Fades this object's TextMeshPro text to transparent and back forever, ignoring Time.timeScale.
 */
using UnityEngine;
using DG.Tweening;
using TMPro;

public class FadeLoopScript : MonoBehaviour
{

    void Start()
    {
        TMPro.TextMeshProUGUI tm = GetComponent<TextMeshProUGUI>();
        tm.DOFade(0.0f, 1.0f).SetLoops(-1, LoopType.Yoyo).SetUpdate(true).Play();

    }
}
