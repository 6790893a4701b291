/*
 * Each time the object is enabled, it is placed at a random offset within ±0.5 and grows from zero
 * to full size in 0.2 s with an elastic ease. After a 0.2 s pause it shrinks back to zero in 0.1
 * s.
 */
using UnityEngine;
using DG.Tweening;

public class WeakScript : MonoBehaviour {

	// Use this for initialization
	void OnEnable () {
        gameObject.transform.localScale = Vector3.zero;

        float r_x = Random.Range(-0.5f, 0.5f);
        float r_y = Random.Range(-0.5f, 0.5f);
        gameObject.transform.localPosition = new Vector3(r_x, r_y, 0);

        transform.DOScale(Vector3.one, 0.2f).SetEase(Ease.OutElastic).OnComplete(() =>
        {
            transform.DOScale(Vector3.zero, 0.1f).SetEase(Ease.Linear).SetDelay(0.2f);
        });
    }
}
