/*
 * Shows one purchasable item's price and lays it out in a two-column grid. The price text is
 * filled from the Purchaser singleton by its kind index, and a press is forwarded to ShopMSc with
 * that kind.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using TMPro;

public class BuyScript : MonoBehaviour {
    [SerializeField] EN_KAKIN_KIND KakinKind;
    [SerializeField] TextMeshProUGUI KakakuText;
    [SerializeField]ShopManagerScript ShopMSc;

    public GameObject ui;
    public Text shopInfo;

    // Use this for initialization
    void Start ()
    {
        ReDrawData();
	}

    public void ReDrawData()
    {
        // Until the Purchaser reports init success, the price text keeps whatever it already
        // shows.
        if(SingletonMonoBehaviour<Purchaser>.Instance.KakinInitOKFlg)
        {
            KakakuText.text = SingletonMonoBehaviour<Purchaser>.Instance.KakakuText[(int)KakinKind];
        }
    }

    /// <summary>
    /// Even ct goes to the left column and odd to the right, rows stepping 200 down from y 300; ct
    /// 3 gives Yoko 1, Tate 1, so (152, 100).
    /// </summary>
    public void SetPosition(int ct)
    {
        int Yoko = ct % 2;

        int Tate = ct / 2;
        float X = 0.0f;
        if (Yoko == 0)
        {
            X = -152.0f;
        }
        else
        {
            X = 152.0f;
        }
        float Y = -Tate * 200 + 300;

        this.gameObject.transform.localPosition = new Vector3(X, Y, 0);

    }

    public void BuyButtonOn()
    {
        ShopMSc.BuyButtonOn(KakinKind);
    }
}
