using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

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

	void StartFade(float from, float to, int kind, Action<int> callBack)
	{
		StopAllCoroutines();
		StartCoroutine(Fade(from, to, kind, callBack));
	}

	IEnumerator Fade(float from, float to, int kind, Action<int> callBack)
	{
		float time = 0.0f;
		SetAlpha(from);
		while (time < FadeTime)
		{
			yield return null;
			time += Time.unscaledDeltaTime;
			SetAlpha(Mathf.Lerp(from, to, time / FadeTime));
		}

		if (callBack != null)
		{
			callBack(kind);
		}
	}

	void SetAlpha(float alpha)
	{
		Color col = FadeImage.color;
		col.a = alpha;
		FadeImage.color = col;
	}
}
