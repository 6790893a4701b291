/*
 * SetSkinDialog reads index i of both lists for slot i, so each list needs at least ItemObj.Length
 * entries. Names and icon names come from PlayerDataManagerScript's ExItemData table, and the
 * sprites come from ItemAtlas. CloseButtonOn reports 0 to the callback set by SetButtonCallBack
 * and destroys the dialog.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.U2D;
using TMPro;

/// <summary>
/// Shows the items dropped in the last run, one slot per drop; EN_NON_ITEM slots are hidden and
/// newly owned items show their NEW mark.
/// </summary>
public class DropItemDialogScript : MonoBehaviour
{
    public GameObject[] ItemObj;
    public Image[] IconImage;
    public TextMeshProUGUI[] NameText;
    public GameObject[] NewObj;
    [SerializeField] SpriteAtlas ItemAtlas;

    private Action<int> ParentCallBack;
    private bool ButtonTouchFlg;

    public void SetSkinDialog(IList<EN_ITEM_KIND> drops, IList<bool> newFlgs)
    {
        PlayerDataManagerScript PDataMSc = SingletonMonoBehaviour<PlayerDataManagerScript>.Instance;

        for (int i = 0; i < ItemObj.Length; i++)
        {
            if (drops[i] == EN_ITEM_KIND.EN_NON_ITEM)
            {
                ItemObj[i].SetActive(false);
                continue;
            }

            // The item kind's enum value is used directly as its row index in ExItemData.
            Entity_ItemData.Param param = PDataMSc.ExItemData.param[(int)drops[i]];
            ItemObj[i].SetActive(true);
            IconImage[i].sprite = ItemAtlas.GetSprite(param.IconName);
            NameText[i].text = param.Name;
            NewObj[i].SetActive(newFlgs[i]);
        }
    }

    public void SetButtonCallBack(Action<int> callBack)
    {
        ParentCallBack = callBack;
    }

    public void CloseButtonOn()
    {
        // ButtonTouchFlg makes a second tap before the destroy at frame end do nothing.
        if (ButtonTouchFlg)
        {
            return;
        }
        ButtonTouchFlg = true;

        if (ParentCallBack != null)
        {
            ParentCallBack(0);
        }

        Destroy(gameObject);
    }
}
