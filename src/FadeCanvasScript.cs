using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// Full-screen fade. Only the alpha of FadeImage changes, so a white image gives a white fade.
/// Runs on unscaled time, so it also works while Time.timeScale is 0.
/// </summary>
public class FadeCanvasScript : MonoBehaviour
{
    public Image FadeImage;
    public float FadeTime = 0.5f;

    /// <summary>
    /// 黒から透明へ。終わったら callBack(0)
    /// </summary>
    public void FadeOut(Action<int> callBack)
    {
        StartFade(1.0f, 0.0f, 0, callBack);
    }

    /// <summary>
    /// 透明から黒へ。終わったら callBack(1)
    /// </summary>
    public void FadeBlack(Action<int> callBack)
    {
        StartFade(0.0f, 1.0f, 1, callBack);
    }

    // A tween rather than a coroutine, so a fade keeps going while its canvas is hidden.
    void StartFade(float from, float to, int kind, Action<int> callBack)
    {
        FadeImage.DOKill();
        SetAlpha(from);
        FadeImage.DOFade(to, FadeTime).SetEase(Ease.Linear).SetUpdate(true).OnComplete(() =>
        {
            if (callBack != null)
            {
                callBack(kind);
            }
        });
    }

    void SetAlpha(float alpha)
    {
        Color col = FadeImage.color;
        col.a = alpha;
        FadeImage.color = col;
    }
}
