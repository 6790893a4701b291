/*
 * Kept as one instance across scenes; the area select screen calls PurchaserInit on start. The
 * price callback from GameIAPManager fills KakakuText from IAPProductstTable, sets KakinInitOKFlg
 * and redraws every BuyScript. Each Buy_ method maps to one EN_KAKIN_KIND. BuyProduct parents the
 * wait dialog to the object tagged DialogCanvasTag and calls GameIAPManager.BuyItem; the failure
 * callback only closes the dialog and logs. GivePack turns PackNum into tickets or levels through
 * PlayerDataManagerScript and refreshes the ticket count of an open shop.
 */
using System;
using UnityEngine;
using com.norriria.gameworks;
using Game.Managers;

/// <summary>
/// In-app purchases. Prices come from the store into KakakuText (indexed by EN_KAKIN_KIND). A buy
/// shows the KakinWaitScript dialog until the store answers; only a paid answer grants the pack,
/// which is then saved.
/// </summary>
public class Purchaser : SingletonMonoBehaviour<Purchaser>
{
    [HideInInspector]
    public string[] KakakuText = new string[(int)EN_KAKIN_KIND.MAX_COUNT];
    [HideInInspector]
    public bool KakinInitOKFlg;

    [SerializeField] GameObject PreKakinWaitObj;
    /// <summary>
    /// Only one wait dialog is tracked, so a buy started while another is waiting overwrites this
    /// reference.
    /// </summary>
    private GameObject KakinWaitObj;

    // Store product of each EN_KAKIN_KIND (IAPProductstTable PurchaseID).
    private static readonly string[] PurchaseID = {
        "ticket_one.com.elvirix",
        "ticket_s.com.elvirix",
        "ticket_m.com.elvirix",
        "ticket_l.com.elvirix",
        "ticket_ll.com.elvirix",
        "lvup_player_s.com.elvirix",
        "lvup_player_l.com.elvirix",
        "lvup_anima_s.com.elvirix",
        "lvup_anima_l.com.elvirix",
    };

    // What each pack gives: tickets for TICKET_*, levels for PLV_* (girl) and ALV_* (companion).
    private static readonly int[] PackNum = { 1, 5, 30, 65, 140, 1, 5, 1, 5 };

    void Awake()
    {
        // A copy that arrives with a reloaded scene destroys itself, so the first instance keeps
        // its prices and flags.
        if (this != Instance)
        {
            Destroy(gameObject);
            return;
        }
        DontDestroyOnLoad(gameObject);
    }

    public void PurchaserInit()
    {
        GameIAPManager.RequestNetworkPrice(() =>
        {
            for (int i = 0; i < PurchaseID.Length; i++)
            {
                // Index i of PurchaseID is also the EN_KAKIN_KIND index of KakakuText. Each entry
                // is the currency tag followed by the store's localized price.
                IAPProdcutItem item = IAPProductstTable.GetItem(PurchaseID[i]);
                KakakuText[i] = IAPProductstTable.GetCurrencyTag(item.CurrencyType) + item.LocalizedPrice;
            }
            KakinInitOKFlg = true;

            // Buttons already shown were drawn before the prices arrived.
            foreach (BuyScript buy in FindObjectsOfType<BuyScript>())
            {
                buy.ReDrawData();
            }
        });
    }

    public void Buy_Ticket_ONE_Consumable() { BuyProduct(EN_KAKIN_KIND.TICKET_ONE); }
    public void Buy_Ticket_S_Consumable() { BuyProduct(EN_KAKIN_KIND.TICKET_S); }
    public void Buy_Ticket_M_Consumable() { BuyProduct(EN_KAKIN_KIND.TICKET_M); }
    public void Buy_Ticket_L_Consumable() { BuyProduct(EN_KAKIN_KIND.TICKET_L); }
    public void Buy_Ticket_LL_Consumable() { BuyProduct(EN_KAKIN_KIND.TICKET_LL); }
    public void Buy_PlayerLv_S_Consumable() { BuyProduct(EN_KAKIN_KIND.PLV_S); }
    public void Buy_PlayerLv_L_Consumable() { BuyProduct(EN_KAKIN_KIND.PLV_L); }
    public void Buy_AnimaLv_S_Consumable() { BuyProduct(EN_KAKIN_KIND.ALV_S); }
    public void Buy_AnimaLv_L_Consumable() { BuyProduct(EN_KAKIN_KIND.ALV_L); }

    void BuyProduct(EN_KAKIN_KIND kind)
    {
        GameObject dialogCanvas = GameObject.FindWithTag("DialogCanvasTag");
        KakinWaitObj = Instantiate(PreKakinWaitObj, dialogCanvas.transform);

        GameIAPManager.BuyItem(PurchaseID[(int)kind], (string id) =>
        {
            CloseWait();
            GivePack(kind);
        },
        (string id) =>
        {
            CloseWait();
            Debug.Log("購入失敗 " + id);
        });
    }

    void CloseWait()
    {
        Destroy(KakinWaitObj);
    }

    void GivePack(EN_KAKIN_KIND kind)
    {
        PlayerDataManagerScript PDataMSc = SingletonMonoBehaviour<PlayerDataManagerScript>.Instance;
        // PackNum shares PurchaseID's order, so the fourth product, ticket_l, gives 65 tickets and
        // lvup_player_l gives 5 levels.
        int num = PackNum[(int)kind];

        if (kind == EN_KAKIN_KIND.PLV_S || kind == EN_KAKIN_KIND.PLV_L)
        {
            // Each step spends exactly the exp left to the next level.
            for (int i = 0; i < num; i++)
            {
                // Subtracting exactly the remaining exp brings it to 0, so AddExp's loop gains one
                // level and loads the next level's requirement. At the max level, AddExp returns
                // false without change, so the remaining steps do nothing.
                PDataMSc.AddExp(PDataMSc.GameData.NextPlayerLvExp);
            }
        }
        else if (kind == EN_KAKIN_KIND.ALV_S || kind == EN_KAKIN_KIND.ALV_L)
        {
            for (int i = 0; i < num; i++)
            {
                PDataMSc.AddAnimaExp((int)PDataMSc.GameData.NextAnimaLvExp);
            }
        }
        else
        {
            // The save is skipped here because SaveData below runs once for every kind.
            PDataMSc.ChTicket(num, false);
        }

        PDataMSc.SaveData();

        // FindObjectOfType skips inactive objects, so the count is redrawn only while the shop is
        // open.
        ShopManagerScript shop = FindObjectOfType<ShopManagerScript>();
        if (shop != null)
        {
            shop.DrawTicketNum();
        }
    }
}
