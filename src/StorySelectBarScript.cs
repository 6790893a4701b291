/*
 * A story list row shows a title taken from GTextDataScript by its story number. When pressed, it
 * reports that number to the parent callback and then ignores presses for 0.5 s.
 */
using UnityEngine;
using TMPro;
using System;

public class StorySelectBarScript : MonoBehaviour
{
    public TextMeshProUGUI StoryText;
    private int StoryNo;
    private Action<int> ParentCallBack;

    private bool TouchFlg;      // 操作禁止用
    private float TouchCt;

    // Use this for initialization
    void Start()
    {
        TouchFlg = false;
        TouchCt = 0.0f;
    }

    // Update is called once per frame
    void Update()
    {
        // 操作禁止用
        if (TouchFlg)
        {
            TouchCt -= Time.deltaTime;
            if(TouchCt <= 0.0f)
            {
                TouchFlg = false;
            }
        }
    }

    public void SetStoryBar(int sno, Action<int> callBack)
    {
        StoryNo = sno;
        ParentCallBack = callBack;

        StoryText.text = SingletonMonoBehaviour<GTextDataScript>.Instance.StoryTitle[StoryNo];
    }
    
    // 自身のボタンOn 
    public void Button0()
    {
        // タッチ防止
        if (TouchFlg)
        {
            return;
        }

        // The lock counts down with scaled Time.deltaTime in Update, so it does not clear while
        // the time scale is 0.
        TouchFlg = true;
        TouchCt = 0.5f;
        if (ParentCallBack != null)
        {
            ParentCallBack(StoryNo);
        }
    }
}
