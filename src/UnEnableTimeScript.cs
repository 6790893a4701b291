using UnityEngine;
using System.Collections;

/// <summary>
/// Turns its object off UnEnableTime seconds after each enable.
/// </summary>
public class UnEnableTimeScript : MonoBehaviour {
    public float UnEnableTime = 1;

    void OnEnable()
    {
        // A timer left from an earlier enable would turn the object off too soon.
        CancelInvoke("DisableFunc");
        Invoke("DisableFunc", UnEnableTime);
    }

    void DisableFunc()
    {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Turns the object off one frame later instead of now.
    /// </summary>
    public void NextDisabele()
    {
        StartCoroutine(NextDisableCo());
    }

    private IEnumerator NextDisableCo()
    {
        yield return null;
        DisableFunc();
    }
}
