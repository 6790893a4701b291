/*
 * Lists the unlocked areas as a carousel. As a cell passes the middle, it shows that area's three
 * pick-up item icons and cross-fades the background to the area's thumbnail. Start works out how
 * many areas are open, restores the previously chosen area and draws it without a fade, then
 * re-applies the selection after a short delay. Tapping the centred cell starts a battle through
 * AreaSelMSc with that area's index.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.Events;
using System.Linq;
using UnityEngine.Assertions;
using UnityEngine.SceneManagement;
using UnityEngine.U2D;
using UnityEngine.UI;
using DG.Tweening;
using System.Collections;

public class AreaCellData
{
    public string Title;
    public int AreaNo;
}

public class AreaScrollManager : MonoBehaviour
{
    [SerializeField] AreaScrollView scrollView = null;

    List<AreaCellData> cellData;

    AreaScrollViewContext context;

    private PlayerDataManagerScript PDataMSc;
    private int CenterIndex;

    public Image AreaBackImage1;
    public Image AreaBackImage2;
    public CanvasGroup AreaBackCG1;
    public CanvasGroup AreaBackCG2;

    /// <summary>
    /// Cross-fade state. It is -1 before the first draw. After that, 0 means image 1 is on top and
    /// 1 means image 2 is on top.
    /// </summary>
    private int AreaImageBackNo;
    [SerializeField] SpriteAtlas AreaAtlas;
    [SerializeField] SpriteAtlas IconSpAtlas;

    public Image[] PickUpImage;

    public AreaSelectManagerScript AreaSelMSc;

    private void SelectCell(int index)
    {
        // Out-of-range indexes are ignored here rather than wrapped.
        if ((index >= 0) && (index < cellData.Count))
        {
            scrollView.UpdateSelection(index);
        }
    }

    // 選択インデックス変更時
    private void HandleSelectedIndexChanged(int index)
    {
    }

    public void CenterArea(int index)
    {
        if (CenterIndex != index)
        {
            AreaDataChange(index);
            CenterIndex = index;
        }
    }

    void AreaDataChange(int index)
    {
        // Always three pick-up slots, so PickUpImage needs at least three entries.
        // EN_NON_ITEM hides a slot.
        for (int i = 0; i < 3; i++) { 
            EN_ITEM_KIND nDat = PDataMSc.ExAreaData.param[index].PickUpItems[i];

            if (nDat == EN_ITEM_KIND.EN_NON_ITEM)
            {
                PickUpImage[i].gameObject.SetActive(false);
            }
            else {
                // The icon name comes from the item table entry at the item kind's numeric value.
                PickUpImage[i].sprite = IconSpAtlas.GetSprite(PDataMSc.ExItemData.param[(int)nDat].IconName);
                PickUpImage[i].gameObject.SetActive(true);
            }
        }

        // AreaImageBackNo alternates 0 → 1 → 0. State 0 fades image 2 in; state 1 fades image 1 in.
        // The initial -1 puts image 1 on top without a fade.
        if (AreaImageBackNo == 0)
        {
            // Killing both tweens first keeps an unfinished fade from an earlier quick change from
            // fighting the new one. Alpha is then set explicitly so each fade starts from a known
            // value.
            AreaBackCG1.DOKill();
            AreaBackCG2.DOKill();
            AreaBackCG1.alpha = 1;
            AreaBackCG1.DOFade(0, 0.8f);
            AreaBackCG2.alpha = 0;
            AreaBackCG2.DOFade(1, 0.8f);
            // Moving the incoming image last in its parent draws it above the outgoing one.
            AreaBackCG2.gameObject.transform.SetAsLastSibling();
            AreaBackImage2.sprite = AreaAtlas.GetSprite(PDataMSc.ExAreaData.param[index].AreaThumnail);
            AreaImageBackNo = 1;
            return;
        }

        if (AreaImageBackNo == 1)
        {
            AreaBackCG1.DOKill();
            AreaBackCG2.DOKill();
            AreaBackCG2.alpha = 1;
            AreaBackCG2.DOFade(0, 0.8f);
            AreaBackCG1.alpha = 0;
            AreaBackCG1.DOFade(1, 0.8f);
            AreaBackCG1.gameObject.transform.SetAsLastSibling();
            AreaBackImage1.sprite = AreaAtlas.GetSprite(PDataMSc.ExAreaData.param[index].AreaThumnail);
            AreaImageBackNo = 0;
            return;
        }

        AreaBackImage1.gameObject.transform.SetAsLastSibling();
        AreaBackImage1.sprite = AreaAtlas.GetSprite(PDataMSc.ExAreaData.param[index].AreaThumnail);
        AreaImageBackNo = 0;
        return;
    }

    public void AreaButtonOn(int index) {

        // Taps on cells that are not centred do nothing.
        if (CenterIndex == index)
        {
            SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(EN_SE_SYSTEM.SE_PIKO_OK);

            AreaSelMSc.BattleStart(CenterIndex);
        }
    }

    void Awake()
    {
        PDataMSc = SingletonMonoBehaviour<PlayerDataManagerScript>.Instance;

        AreaImageBackNo = -1;
    }

    void Start()
    {
        // Every three cleared stages open one more area, capped at 21. StageClearNo 7 gives 7 / 3
        // + 1 = 3 areas, and 70 gives 24, which is cut to 21.
        int nArea = PDataMSc.GameData.StageClearNo / 3 + 1;

        cellData = new List<AreaCellData>();

        if (nArea > 21)
        {
            nArea = 21;
        }

        for (int i = 0; i < nArea; i++)
        {
            var data = new AreaCellData
            {
                Title = PDataMSc.ExAreaData.param[i].AreaName,
                AreaNo = i,
            };
            cellData.Add(data);
        }
        context = new AreaScrollViewContext
        {
            OnSelectedIndexChanged = HandleSelectedIndexChanged,
            SelectedIndex = PDataMSc.GameData.ZenkaiSelectAreaNo,
        };

        scrollView.UpdateData(cellData, context);
        scrollView.UpdateSelection(context.SelectedIndex);

        // CenterIndex and the pick-ups are set directly, so this first AreaDataChange takes the
        // no-fade path while AreaImageBackNo is still -1.
        CenterIndex = PDataMSc.GameData.ZenkaiSelectAreaNo;
        AreaDataChange(CenterIndex);

        StartCoroutine(WaitReDraw());
    }

    IEnumerator WaitReDraw() {
        // Waits 0.1 seconds and then repeats UpdateSelection with the same index.
        yield return new WaitForSeconds(0.1f);

        ReDraw();
    }

    public void ReDraw() {
        scrollView.UpdateSelection(context.SelectedIndex);
    }
}
