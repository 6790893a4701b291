/*
 * Draws one item card and handles its buy and upgrade buttons. ItemViewScript creates the card and
 * calls SetItemData, which stores the kind and the parent view and then draws. The view calls
 * DrawItem again on every card after any change. DrawItem picks one of three layouts from the
 * item's current level: max level, unowned (level 0) or upgradable. The button handlers check the
 * level and ticket balance again, play a sound and an effect, and change the player data. They
 * then ask the view to redraw all cards and the ticket count.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemScript : MonoBehaviour {

    private EN_ITEM_KIND ItemKind;

    [SerializeField]
    private Image BackImage;

    public TMPro.TextMeshProUGUI TitleText;
    public TMPro.TextMeshProUGUI SetumeiText;
    public TMPro.TextMeshProUGUI SetumeiText2;
    public Image IconImage;

    public GameObject UseTicketObj;
    public TMPro.TextMeshProUGUI UseNumText;

    public GameObject MaxLvObj;

    public GameObject LvObj;
    public TMPro.TextMeshProUGUI NowLvText;
    public TMPro.TextMeshProUGUI NextLvText;

    public GameObject KyoukaButtonObj;
    public GameObject BuyButtonObj;
    
    [SerializeField]
    private UnityEngine.U2D.SpriteAtlas ItemAtlas;
    [SerializeField]
    private UnityEngine.U2D.SpriteAtlas ItemUIAtlas;

    private PlayerDataManagerScript PDataMSc;
    private ItemViewScript ItemVSc;

    /// <summary>
    /// Must run before DrawItem or either button handler, since those use PDataMSc and ItemVSc as
    /// set here. oya_obj must carry an ItemViewScript.
    /// </summary>
    public void SetItemData( EN_ITEM_KIND kind, GameObject oya_obj ) {
        if( PDataMSc == null ) {
            PDataMSc = PlayerDataManagerScript.Instance;

        }

        ItemKind = kind;
        ItemVSc = oya_obj.GetComponent<ItemViewScript>();
        
        DrawItem();
    }

    public void DrawItem() {
        int kind = (int)ItemKind;
        int lv = PDataMSc.GameData.ItemLv[kind];
        Entity_ItemData.Param param = PDataMSc.ExItemData.param[kind];

        TitleText.text = param.Name;
        SetumeiText.text = param.Setumei;

        //MAXレベルかどうか
        if ( lv >= param.MaxLv ) {
            // The check uses >=, so any level at or past MaxLv gets this layout, which hides every
            // button and the cost display.
            MaxLvObj.SetActive( true );
            SetumeiText2.gameObject.SetActive( false );
            LvObj.SetActive( false );
            KyoukaButtonObj.SetActive( false );
            BuyButtonObj.SetActive( false );
            UseTicketObj.SetActive( false );

            BackImage.sprite = ItemUIAtlas.GetSprite( "item_bg_max" );
            IconImage.sprite = ItemAtlas.GetSprite( param.IconName );
            return;
        }


        //レベル0かどうか
        if ( lv == 0 ) {
            MaxLvObj.SetActive( false );
            LvObj.SetActive( false );
            KyoukaButtonObj.SetActive( false );

            // A BuyNum of -1 or -10 shows the not-purchasable text and background, -2 shows the
            // completed text and background, and any other value is shown as the price in tickets.
            if ( param.BuyNum == -1 || param.BuyNum == -10) {
                BackImage.sprite = ItemUIAtlas.GetSprite( "item_bg_none" );

                SetumeiText2.gameObject.SetActive( true );
                SetumeiText2.text = "无法购买该商品。通过推进游戏进程能够获取。";
                UseTicketObj.SetActive( false );

                BuyButtonObj.SetActive( false );
            } 
            else if ( param.BuyNum == -2 ) {
                BackImage.sprite = ItemUIAtlas.GetSprite( "item_bg_comp" );

                SetumeiText2.gameObject.SetActive( true );
                SetumeiText2.text = "<color=#FF0000>已购买全部可购买的道具。</color>";
                SetumeiText2.gameObject.GetComponent<RectTransform>().localPosition = new Vector3( 53.2f, -15f, 0f );
                UseTicketObj.SetActive( false );

                BuyButtonObj.SetActive( false );
            } 
            else {
                BackImage.sprite = ItemUIAtlas.GetSprite( "item_bg_none" );

                SetumeiText2.gameObject.SetActive( false );
                UseTicketObj.SetActive( true );
                UseNumText.text = string.Format( "{0:#,##0}", param.BuyNum );

                BuyButtonObj.SetActive( true );

                // The button is only tinted grey and stays clickable. BuyButtonOn repeats the
                // balance check, so a press with too few tickets does nothing.
                if ( PDataMSc.GameData.Ticket < param.BuyNum ) {
                    BuyButtonObj.GetComponent<Image>().color = new Color( 0.5f, 0.5f, 0.5f );
                } else {
                    BuyButtonObj.GetComponent<Image>().color = Color.white;
                }
            }

            // Unowned items show a placeholder icon rather than param.IconName.
            IconImage.sprite = ItemAtlas.GetSprite( "item_hatena" );
            return;
        }


        //基本パターン
        SetumeiText2.gameObject.SetActive( false );
        MaxLvObj.SetActive( false );
        KyoukaButtonObj.SetActive( true );
        BuyButtonObj.SetActive( false );
        UseTicketObj.SetActive( true );

        // The cost to go from lv to lv + 1 is read from the level-up table row chosen by
        // UseItemNumPattern, at index lv - 1. For example, at level 1 the cost is ItemLvupUse[0].
        // This path runs only for levels from 1 up to MaxLv - 1.
        int use_num = (int)( PDataMSc.ExItemLvData.param[(int)param.UseItemNumPattern].ItemLvupUse[lv - 1] );
        // The format adds group separators, so 12345 shows as "12,345".
        UseNumText.text = string.Format( "{0:#,##0}", use_num );

        //レベル表示
        LvObj.SetActive( true );
        NowLvText.text = lv.ToString();
        NextLvText.text = ( lv + 1 ).ToString();

        BackImage.sprite = ItemUIAtlas.GetSprite( "item_bg" );

        // Same greying rule as the buy button; KyoukaButtonOn checks the balance again itself.
        if ( PDataMSc.GameData.Ticket < use_num ) {
            KyoukaButtonObj.GetComponent<Image>().color = new Color( 0.5f, 0.5f, 0.5f );
        } else {
            KyoukaButtonObj.GetComponent<Image>().color = Color.white;
        }

        IconImage.sprite = ItemAtlas.GetSprite( param.IconName );
    }


    public void KyoukaButtonOn() {
        //強化ボタン押下

        int kind = (int)ItemKind;
        Entity_ItemData.Param param = PDataMSc.ExItemData.param[kind];
        int lv = PDataMSc.GameData.ItemLv[kind];
        // Stops an upgrade at MaxLv even if the button is pressed.
        if ( lv == param.MaxLv ) {
            return;
        }

        // Same cost lookup as DrawItem, which keeps the displayed cost and the charged cost equal.
        int lvup_num = (int)( PDataMSc.ExItemLvData.param[(int)param.UseItemNumPattern].ItemLvupUse[lv - 1] );

        if ( PDataMSc.GameData.Ticket < lvup_num ) {
            //魔術片不足
            return;
        }

        SoundManager.Instance.PlaySE( EN_SE_SYSTEM.SE_ITEM_LEVELUP );

        // The effect is placed at this card's position, before the data changes.
        ItemVSc.DrawUpgrade( gameObject.transform.position );

        // The level is raised, then the cost is deducted. All cards are then redrawn, not just
        // this one, because the new balance can change whether other cards' buttons are greyed.
        PDataMSc.AddItemData( ItemKind );
        PDataMSc.ChTicket( -lvup_num );

        ItemVSc.ReDrawItems();
        ItemVSc.DrawTicketNum();
    }


    public void BuyButtonOn() {
        //購入ボタン押下

        int kind = (int)ItemKind;
        Entity_ItemData.Param param = PDataMSc.ExItemData.param[kind];
        // The negative BuyNum values never reach here through the UI, since DrawItem hides the buy
        // button for them.
        if ( PDataMSc.GameData.Ticket < param.BuyNum ) {
            //魔術片不足
            return;
        }

        int lv = PDataMSc.GameData.ItemLv[kind];
        // Buying applies only to unowned items; any owned item is ignored here.
        if( lv > 0) {
            return;
        }

        SoundManager.Instance.PlaySE( EN_SE_SYSTEM.SE_ITEM_PIRON );

        ItemVSc.DrawBuyAnime();

        PDataMSc.AddItemData( ItemKind );
        PDataMSc.ChTicket( -param.BuyNum );
        
        ItemVSc.ReDrawItems();
        ItemVSc.DrawTicketNum();
    }
}
