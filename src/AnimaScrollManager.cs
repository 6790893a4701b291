/*
 * Shows the player's owned anima sprites as a wrapping carousel and keeps a description text and
 * the game's new-flags in step with the centred cell. DrawAnimaScroll filters AnimaSprite by item
 * level into cellData and the parallel AnimaScrollList, which maps a cell position to its sprite
 * index. Cells call CenterAnima as they pass the middle, and GetSelectAnima turns the centred
 * position back into an EN_ANIMA_KIND.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Assertions;
using TMPro;

public class AnimaCellData
{
    public Sprite BackSprite;
    public bool NewFlg;
    public int Index;
}

public class AnimaScrollManager : MonoBehaviour
{
    [SerializeField] AnimaScrollView scrollView = null;
    public Sprite[] AnimaSprite;

    List<AnimaCellData> cellData;

    AnimaScrollViewContext context;

    [SerializeField] Button PrevCellButton = null;          // 前へボタン
    [SerializeField] Button NextCellButton = null;          // 次へボタン
    [SerializeField] GameObject PreAnimaObj = null;          // 前へ矢印
    [SerializeField] GameObject NextAnimaObj = null;          // 次へ矢印

    /// <summary>
    /// Maps cell position to sprite index. For example, with only sprites 1 and 3 owned it holds
    /// [1, 3], so cell 1 stands for sprite 3.
    /// </summary>
    [HideInInspector] List<int> AnimaScrollList;

    PlayerDataManagerScript PDataMSc;

    public TextMeshProUGUI AnimaSetumeiText1;

    private int CenterIndex;

    // Skrollの初期化処理
    void Awake()
    {
        PrevCellButton.onClick.AddListener(HandlePrevButton);
        NextCellButton.onClick.AddListener(HandleNextButton);

        AnimaScrollList = new List<int>();

        PDataMSc = SingletonMonoBehaviour<PlayerDataManagerScript>.Instance;
    }

    void Start()
    {
        cellData = new List<AnimaCellData>();

        DrawAnimaScroll();
    }

    private void HandlePrevButton()
    {
        SelectCell(context.SelectedIndex - 1);
    }

    private void HandleNextButton()
    {
        SelectCell(context.SelectedIndex + 1);
    }

    // 指定セルを選択状態にする
    private void SelectCell(int index)
    {
        // Wraps around, so with three cells -1 becomes 2 and 3 becomes 0.
        if (index < 0)
        {
            index = cellData.Count - 1;
        }
        else if (index >= cellData.Count)
        {
            index = 0;
        }

        scrollView.UpdateSelection(index);
    }

    // 選択インデックス変更時
    private void HandleSelectedIndexChanged(int index)
    {
        if (index < 0)
        {
            index = cellData.Count - 1;
        }
        else if (index >= cellData.Count)
        {
            index = 0;
        }


        if (CenterIndex != index)
        {
        }
    }
    public void CenterAnima(int index)
    {
        if (CenterIndex != index)
        {
            SetAnimaSetumeiText(PDataMSc.ExAnimaData.param[AnimaScrollList[index] + 1].Setumei);
            CenterIndex = index;
            // Clears the game's new flag for the centred sprite. The cell badge follows the NewFlg
            // copied into AnimaCellData, so the badge only changes after ReDrawAnimaScroll
            // rebuilds the list.
            if (PDataMSc.GameData.NewAnimaFlg[AnimaScrollList[index]] == true)
            {
                PDataMSc.GameData.NewAnimaFlg[AnimaScrollList[index]] = false;
            }
        }
    }

    private void SetAnimaSetumeiText(string text)
    {
        AnimaSetumeiText1.text = text;
    }

    public EN_ANIMA_KIND GetSelectAnima() {
        // Adds one because DrawAnimaScroll matches sprite i to SelectAnima value i + 1, so sprite
        // 3 gives kind 4.
        return (EN_ANIMA_KIND)(AnimaScrollList[CenterIndex] + 1);
    } 

    public void ReDrawAnimaScroll() {
        // Both lists must be emptied because DrawAnimaScroll only appends to them.
        cellData.Clear();
        AnimaScrollList.Clear();
        DrawAnimaScroll();
    }

    void DrawAnimaScroll() {

        int selectno = 0;
        int drawno = 0;

        for (int i = 0; i < AnimaSprite.Length; i++)
        {
            // Sprite i counts as owned only when the level of item EN_ANIMA_NORMAL_LV1 + i is above zero.
            if (PDataMSc.GameData.ItemLv[(int)EN_ITEM_KIND.EN_ANIMA_NORMAL_LV1 + i] <= 0)
            {
                continue;
            }

            // selectno records the cell position of the saved selection, not its sprite index. It
            // stays 0 if that anima is not owned.
            if ((int)PDataMSc.GameData.SelectAnima - 1 == i)
            {
                selectno = drawno;
            }

            AnimaScrollList.Add(i);
            var data = new AnimaCellData
            {
                BackSprite = AnimaSprite[i],
                NewFlg = PDataMSc.GameData.NewAnimaFlg[i],
                Index = drawno,
            };
            cellData.Add(data);
            drawno++;
        }

        if (drawno <= 1)
        {
            PreAnimaObj.SetActive(false);
            NextAnimaObj.SetActive(false);
        }
        else {
            PreAnimaObj.SetActive(true);
            NextAnimaObj.SetActive(true);
        }

        // The handler is assigned before SelectedIndex in the initializer, so the setter's change
        // from -1 already invokes it.
        context = new AnimaScrollViewContext
        {
            OnSelectedIndexChanged = HandleSelectedIndexChanged,
            SelectedIndex = selectno,
        };

        scrollView.UpdateData(cellData, context);
        scrollView.UpdateSelection(context.SelectedIndex, 0f);

        // Sets the text and CenterIndex directly for the starting cell. This assumes at least one
        // sprite passed the level check, because AnimaScrollList is indexed here.
        SetAnimaSetumeiText(PDataMSc.ExAnimaData.param[AnimaScrollList[selectno]+1].Setumei);
        CenterIndex = selectno;
    }
}
