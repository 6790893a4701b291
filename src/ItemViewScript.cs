/*
 * Drives the item shop screen: a row of tabs, a scrolling list of ItemScript cards built from a
 * prefab, and two SpriteStudio effects for upgrade and purchase. ChangeTab stores the active tab,
 * refreshes the tab visuals and rebuilds the list. The recommendation tab builds its list from
 * SortList by priority and affordability, and every other tab lists each item whose RareNum equals
 * the tab's value. Cards call ReDrawItems and DrawTicketNum after a change. Named messages to
 * ManagerObj update the ticket display and close the screen.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ItemViewScript : MonoBehaviour {

    public TabScript[] TabScs;
    private EN_ITEM_TAB Active_Tab;

    public GameObject PreItemObj;

    public GameObject ScrollObj;
    public GameObject ScrollContentObj;

    public GameObject NotOsusumeTextObj;

    private List<GameObject> ItemObjList;

    private PlayerDataManagerScript PDataMSc;

    private List<ItemSortClass> SortList;
    private List<EN_ITEM_KIND> OsusumeItemList;

    [SerializeField]
    private GameObject UpGradeObj;
    [SerializeField]
    private Script_SpriteStudio_Root UpGradeSSRoot;

    [SerializeField]
    private GameObject BuyObj;
    [SerializeField]
    private Script_SpriteStudio_Root BuySSRoot;

    [SerializeField]
    private GameObject ManagerObj;

    /// <summary>
    /// Item data is read once here. SortList is built here and reused by every later recommendation
    /// rebuild.
    /// </summary>
    private void Awake() {
        PDataMSc = PlayerDataManagerScript.Instance;

        ItemObjList = new List<GameObject>();

        OsusumeItemList = new List<EN_ITEM_KIND>();

        SortList = new List<ItemSortClass>();
        for ( int i = 0; i < (int)EN_ITEM_KIND.EN_ITEM_MAXNUM; i++ ) {
            if ( PDataMSc.ExItemData.param[i].Osusume != 0 ) {
                SortList.Add( new ItemSortClass( (EN_ITEM_KIND)i, (int)( PDataMSc.ExItemData.param[i].Osusume ) ) );
            }
        }
        // Sorts by Osusume, highest first, so priorities 3, 7 and 5 become 7, 5 and 3. Items with
        // Osusume 0 were left out above and never appear as recommendations.
        SortList.Sort( ( a, b ) => { return b.Yuusendo - a.Yuusendo; } );
    }

    private void Start() {
        // The end callbacks hide each effect object once its animation finishes.
        UpGradeSSRoot.FunctionPlayEnd = FunctionCallBackEndUpgrade;

        BuySSRoot.FunctionPlayEnd = FunctionCallBackEndBuy;
    }

    /// <summary>
    /// Unity defers Destroy to the end of the frame, so old cards briefly coexist with the new ones
    /// created right after.
    /// </summary>
    private void ClearItemObjList() {
        for ( int i = 0; i < ItemObjList.Count; i++ ) {
            Destroy( ItemObjList[i] );
        }

        ItemObjList.Clear();
    }

    /// <summary>
    /// Sorts each recommendable item into one of four groups, each kept in priority order:
    /// affordable purchases, affordable level-ups, unaffordable purchases and unaffordable
    /// level-ups. Items at max level are skipped.
    /// </summary>
    private void MakeOsusume() {
        OsusumeItemList.Clear();

        List<EN_ITEM_KIND> Osusume_1 = new List<EN_ITEM_KIND>();
        List<EN_ITEM_KIND> Osusume_2 = new List<EN_ITEM_KIND>();
        List<EN_ITEM_KIND> Osusume_3 = new List<EN_ITEM_KIND>();
        List<EN_ITEM_KIND> Osusume_4 = new List<EN_ITEM_KIND>();

        //優先度順にリストを作る
        for ( int i = 0; i < SortList.Count; i++ ) {
            Entity_ItemData.Param param = PDataMSc.ExItemData.param[(int)SortList[i].ItemKind];
            int lv = PDataMSc.GameData.ItemLv[(int)SortList[i].ItemKind];

            if ( param.MaxLv <= lv ) {
                continue;
            }

            // buy is the next cost: BuyNum for an unowned item, otherwise the level-up table entry
            // for the current level.
            int buy = 0;
            if ( lv == 0 ) {
                buy = param.BuyNum;
            }
            else {
                buy = (int)( PDataMSc.ExItemLvData.param[(int)param.UseItemNumPattern].ItemLvupUse[lv - 1] );
            }

            if ( PDataMSc.GameData.Ticket >= buy ) {
                if ( lv == 0 ) {
                    Osusume_1.Add( SortList[i].ItemKind );
                }
                else {
                    Osusume_2.Add( SortList[i].ItemKind );
                }
            }
            else {
                if ( lv == 0 ) {
                    Osusume_3.Add( SortList[i].ItemKind );
                }
                else {
                    Osusume_4.Add( SortList[i].ItemKind );
                }
            }
        }

        //  優先度：購入/ロックなし>レベルアップ>購入/ロックあり>レベルアップ

        //おすすめは4種類
        int Use_Max = 4;

        // Affordable items get four slots. When fewer than four unaffordable items exist, the
        // shortfall is added to those slots. For example, with one unaffordable item, Use_Max
        // becomes 4 + 3 = 7.
        int Use_Max_2 = Osusume_3.Count + Osusume_4.Count;
        if ( Use_Max_2 < Use_Max ) {
            Use_Max += Use_Max - Use_Max_2;
        }

        // Affordable purchases fill first, then affordable level-ups, both capped at Use_Max.
        for ( int i = 0; i < Osusume_1.Count; i++ ) {
            OsusumeItemList.Add( Osusume_1[i] );
            if ( OsusumeItemList.Count >= Use_Max ) {
                break;
            }
        }

        if ( OsusumeItemList.Count < Use_Max ) {
            for ( int i = 0; i < Osusume_2.Count; i++ ) {
                OsusumeItemList.Add( Osusume_2[i] );
                if ( OsusumeItemList.Count >= Use_Max ) {
                    break;
                }
            }
        }

        // Unaffordable items fill the remaining places up to a total of 8. Because Use_Max reaches
        // 8 only when no unaffordable items exist, the list never exceeds 8 entries.
        for ( int i = 0; i < Osusume_3.Count; i++ ) {
            OsusumeItemList.Add( Osusume_3[i] );

            if ( OsusumeItemList.Count >= 8 ) {
                break;
            }
        }

        if ( OsusumeItemList.Count < 8 ) {
            for ( int i = 0; i < Osusume_4.Count; i++ ) {
                OsusumeItemList.Add( Osusume_4[i] );

                if ( OsusumeItemList.Count >= 8 ) {
                    break;
                }
            }
        }
    }

    private void DrawOsusume() {
        // An empty list shows a notice instead of the scroll view. NotOsusumeFlg is set only in
        // memory here; BackButtonOn saves the data.
        if ( OsusumeItemList.Count == 0 ) {
            NotOsusumeTextObj.SetActive( true );
            ScrollObj.SetActive( false );

            if ( !PDataMSc.GameData.NotOsusumeFlg ) {
                PDataMSc.GameData.NotOsusumeFlg = true;
            }

            return;
        }

        NotOsusumeTextObj.SetActive( false );
        ScrollObj.SetActive( true );

        for ( int i = 0; i < OsusumeItemList.Count; i++ ) {
            GameObject item_obj = Instantiate( PreItemObj, ScrollContentObj.transform );
            // Passing this GameObject lets each card reach this view for effects and redraws.
            item_obj.GetComponent<ItemScript>().SetItemData( OsusumeItemList[i], gameObject );
            ItemObjList.Add( item_obj );
        }
    }

    private void MakeItems() {
        // Returns early because DrawOsusume sets the scroll and notice visibility itself.
        if ( Active_Tab == EN_ITEM_TAB.OSUSUME ) {
            MakeOsusume();
            DrawOsusume();

            return;
        }

        ScrollObj.SetActive( true );
        NotOsusumeTextObj.SetActive( false );

        for ( int i = 0; i < (int)EN_ITEM_KIND.EN_ITEM_MAXNUM; i++ ) {
            // The tab's enum value is compared directly with the rarity number, so a tab whose
            // value is 2 lists the items with RareNum 2.
            if ( PDataMSc.ExItemData.param[i].RareNum == (int)Active_Tab ) {
                GameObject item_obj = Instantiate( PreItemObj, ScrollContentObj.transform );
                item_obj.GetComponent<ItemScript>().SetItemData( (EN_ITEM_KIND)i, gameObject );
                ItemObjList.Add( item_obj );
            }
        }
    }

    public void DrawItems() {
        ClearItemObjList();
        MakeItems();
    }

    /// <summary>
    /// Refreshes the existing cards without recreating them, so the set of recommended items stays
    /// the same until the next full rebuild.
    /// </summary>
    public void ReDrawItems() {
        for ( int i = 0; i < ItemObjList.Count; i++ ) {
            ItemObjList[i].GetComponent<ItemScript>().DrawItem();
        }
    }

    public void ChangeTab( EN_ITEM_TAB tab_kind ) {
        Active_Tab = tab_kind;
        DrawTab();
        DrawItems();
    }

    private void DrawTab() {
        // Loops over a fixed six tabs, so TabScs needs at least six entries ordered by EN_ITEM_TAB
        // value.
        for ( int i = 0; i < 6; i++ ) {
            if ( i == (int)Active_Tab ) {
                TabScs[i].SetTabData( true );
            }
            else {
                TabScs[i].SetTabData( false );
            }
        }
    }

    public void DrawUpgrade(Vector3 pos) {
        UpGradeObj.SetActive( true );
        // Keeps the effect's own depth and takes only x and y from the card's position.
        pos.z = UpGradeObj.transform.position.z;
        UpGradeObj.transform.position = pos;

        UpGradeSSRoot.AnimationPlay( 0, 1, -1 );
    }

    public void DrawBuyAnime() {
        BuyObj.SetActive( true );

        BuySSRoot.AnimationPlay( 0, 1, -1 );
    }

    public bool FunctionCallBackEndUpgrade( Script_SpriteStudio_Root InstanceRoot, GameObject ObjectControl ) {
        UpGradeObj.SetActive( false );

        return true;
    }

    public bool FunctionCallBackEndBuy( Script_SpriteStudio_Root InstanceRoot, GameObject ObjectControl ) {
        BuyObj.SetActive( false );

        return true;
    }

    public void DrawTicketNum() {
        // SendMessage looks up DrawTicket by name on ManagerObj at run time. A rename there is not
        // caught by the compiler.
        ManagerObj.SendMessage( "DrawTicket" );
    }

    public void BackButtonOn() {
        SoundManager.Instance.PlaySE( EN_SE_SYSTEM.SE_PIKO_OK );

        // Player data is saved before the manager is told to close this screen.
        PDataMSc.SaveData();

        ManagerObj.SendMessage( "ItemViewBackButtonOn", 2 );
    }
}
