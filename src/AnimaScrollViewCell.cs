/*
 * Draws one anima carousel cell. UpdateContent sets its sprite and new badge, and UpdatePosition
 * drives a frozen animation from the scroll position and tells the manager when the cell is near
 * the middle.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using FancyScrollView;
using TMPro;

public class AnimaScrollViewCell : FancyScrollViewCell<AnimaCellData, AnimaScrollViewContext>
{
    static class AnimatorHash
    {
        public static readonly int Scroll = Animator.StringToHash("scroll");
    }

    [SerializeField] Animator animator = default;
    [SerializeField] Image image = default;

    [SerializeField] Image new_image = default;

    int Index;

    AnimaScrollViewContext context;
    AnimaScrollManager AnimaScMSc;

    void Awake()
    {
        // Needs a scene object named exactly AnimaScrollManager.
        AnimaScMSc = GameObject.Find("AnimaScrollManager").GetComponent<AnimaScrollManager>();
    }

    // セルの初期化処理
    void Start()
    {
        UpdatePosition(0);
    }

    public override void SetContext(AnimaScrollViewContext context)
    {
        this.context = context;
    }

    public override void UpdateContent(AnimaCellData itemData)
    {
        Index = itemData.Index;
        image.sprite = itemData.BackSprite;

        if (itemData.NewFlg)
        {
            new_image.enabled = true;
        }
        else {
            new_image.enabled = false;
        }
    }

    public override void UpdatePosition(float position)
    {
        // Positions from 0.4 to 0.6 count as centred, and CenterAnima ignores repeated calls for
        // the same cell.
        if (0.4f <= position && position <= 0.6f)
        {
            AnimaScMSc.CenterAnima(Index);
        }

        // Plays the scroll state at a normalised time equal to position, and speed 0 then freezes
        // that frame, so the pose follows the scroll.
        animator.Play(AnimatorHash.Scroll, -1, position);
        animator.speed = 0;
    }
}
