/*
 * Draws one area carousel cell. UpdateContent sets its title and area number, and UpdatePosition
 * poses a frozen animation from the scroll position and shows the start marker only while the cell
 * is centred. A tap on the cell is passed to the manager.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using FancyScrollView;
using TMPro;

public class AreaScrollViewCell : FancyScrollViewCell<AreaCellData, AreaScrollViewContext>
{
    static class AnimatorHash
    {
        public static readonly int Scroll = Animator.StringToHash("scroll");
    }

    [SerializeField] Animator animator = default;
    [SerializeField] TextMeshProUGUI Title = default;
    [SerializeField] Image StartImage = default;
    [SerializeField] Button button = default;

    int Index;

    AreaScrollViewContext context;
    AreaScrollManager AreaSMSc;

    void Awake()
    {
        // Needs a scene object named exactly AreaScrollManager.
        AreaSMSc = GameObject.Find("AreaScrollManager").GetComponent<AreaScrollManager>();
    }

    // セルの初期化処理
    void Start()
    {
        button.onClick.AddListener(OnPressedCell);
        UpdatePosition(0);
    }

    public override void SetContext(AreaScrollViewContext context)
    {
        this.context = context;
    }

    public override void UpdateContent(AreaCellData itemData)
    {
        Title.text = itemData.Title;
        Index = itemData.AreaNo;
    }

    public override void UpdatePosition(float position)
    {
        // The centred window here, 0.45 to 0.55, is narrower than the anima cell's, and CenterArea
        // ignores repeated calls for the same area.
        if (0.45f <= position && position <= 0.55f)
        {
            AreaSMSc.CenterArea(Index);
            StartImage.enabled = true;
        }
        else
        {
            StartImage.enabled = false;
        }

        animator.Play(AnimatorHash.Scroll, -1, position);
        animator.speed = 0;
    }

    void OnPressedCell()
    {
        // AreaButtonOn starts the battle only if this area is the centred one.
        AreaSMSc.AreaButtonOn(Index);
    }
}
