/*
 * Drives a test panel for payment, ads, sharing and app rating. Start first finds child buttons
 * and texts by fixed paths and wires their clicks, then initializes the services and asks for
 * store prices. The price callback and RefreshItems then fill the item buttons from
 * IAPProductstTable. Purchase and restore go through GameIAPManager, with callbacks that append
 * lines to the output text. The owned state of the second item is read from XPlayerPrefs under its
 * purchase ID, so clearing prefs makes it buyable again on the panel.
 */
using System.Collections;
using com.norriria.gameworks;
using com.norriria.gameworks.webview;
using UnityEngine;
using UnityEngine.UI;

namespace Game.Managers
{
    public class PurchaseExample : MonoBehaviour
    {
        private Button shareButton;
        private Button showInstButton;
        private Button showVideoAdButton;
        private Button purchaseConsumableButton;
        private Button purchaseNonConsumableButton;
        private Button getPriceButton;
        private Button getRestoreButton;
        private Button deletePrefsButton;

        private Text outputMsgWindow;
        private Text purchaseConsumableButtonText;
        private Text purchaseNonConsumableButtonText;

        /// <summary>
        /// Both IDs must equal a PurchaseID in IAPProductstTable, since the price and refresh code
        /// look them up there and read fields from the result.
        /// </summary>
        private string pay_item_0 = "lvup_player_s.com.elvirix";
        private string pay_item_1 = "ticket_ll.com.elvirix";

        /// <summary>
        /// Every path below must exist under this object and carry the named component.
        /// transform.Find returns null for a missing child, and the GetComponent call on it then
        /// throws. Each click lambda only forwards to its handler.
        /// </summary>
        void InitComponents()
        {
            showInstButton = transform.Find("BasePanel/ButtonShowInst").GetComponent<Button>();
            showVideoAdButton = transform.Find("BasePanel/ButtonShowVideo").GetComponent<Button>();
            shareButton = transform.Find("BasePanel/ButtonShare").GetComponent<Button>();
            deletePrefsButton = transform.Find("BasePanel/ButtonDeletePrefs").GetComponent<Button>();
            purchaseConsumableButton = transform.Find("BasePanel/Items/UIItem_0/Button").GetComponent<Button>();
            purchaseNonConsumableButton = transform.Find("BasePanel/Items/UIItem_1/Button").GetComponent<Button>();
            purchaseConsumableButtonText = transform.Find("BasePanel/Items/UIItem_0/Button/Text").GetComponent<Text>();
            purchaseNonConsumableButtonText =
                transform.Find("BasePanel/Items/UIItem_1/Button/Text").GetComponent<Text>();
            getPriceButton = transform.Find("BasePanel/ButtonGetPrice").GetComponent<Button>();
            getRestoreButton = transform.Find("BasePanel/ButtonRestore").GetComponent<Button>();
            outputMsgWindow = transform.Find("BasePanel/OutputMessage").GetComponent<Text>();
            getPriceButton.onClick.AddListener(()=>
            {
                OnGetPriceButton_Clicked();
            });

            purchaseConsumableButton.onClick.AddListener(() =>
            {
                OnPurchaseConsumableButton_Clicked();
            });

            purchaseNonConsumableButton.onClick.AddListener(() =>
            {
                OnPurchaseNonConsumableButton_Clicked();
            });

            deletePrefsButton.onClick.AddListener(()=>
            {
                RemoveAllPlayerPrefs();
            });

            showInstButton.onClick.AddListener(()=>
            {
                OnShowInstButton_Clicked();
            });

            showVideoAdButton.onClick.AddListener(()=>
            {
                OnShowVideoAdButton_Clicked();
            });

            shareButton.onClick.AddListener(()=>
            {
                OnShareButton_Clicked();
            });

            getRestoreButton.onClick.AddListener(()=>
            {
                OnGetRestoreButton_Clicked();
            });
        }

        void Start()
        {
            // Order matters: InitAllSystem ends by requesting prices, and that callback and
            // RefreshItems read the button and text fields that InitComponents fills in.
            InitComponents();
            InitAllSystem();
        }

        private void InitAllSystem()
        {
            GameworksSystem.InitAllSystem();
            GameworksAppRate.Init();
            SingletonMono<XPlayerPrefsAppListener>.Instance.Init();
            SingletonMono<GameAdManager>.Instance.Init();
            // Logs the stored test value, which is "null" on the first run because that is the
            // default, then stores "test" so later runs log that instead.
            Debug.LogFormat("XPlayerPrefs test [{0}]", XPlayerPrefs.GetString("test","null"));
            XPlayerPrefs.SetString("test",$"test");
            Debug.LogWarning("测试读取本地化资源test.txt");
            GameIAPManager.Init();
            GetItemPriceTable();
        }

        public static void ShowWelletecAd()
        {
            var bundleID = GameConsts.BUNDLE_ID;
            SimpleWebview.ShowWebviewInformation(bundleID,
                SingletonMono<GameworksTrackerMgr>.Instance.GetChannelID(), Application.platform, () => { });
        }

        private void RateApp()
        {
            GameworksAppRate.ShowRateApp();
        }

        private void GetItemPriceTable()
        {
            GameIAPManager.RequestNetworkPrice(() =>
            {
                // Only one button text is set here: the consumable one if its button is
                // interactable, otherwise the non-consumable one. RefreshItems then sets the
                // non-consumable text again, either to "Purchased" or to its currency and
                // localized price.
                if (purchaseConsumableButton.interactable)
                {
                    purchaseConsumableButtonText.text = IAPProductstTable.GetItem(pay_item_0).CurrencyType +
                                                        IAPProductstTable.GetItem(pay_item_0).Price;
                }
                else if (purchaseNonConsumableButton.interactable)
                {
                    purchaseNonConsumableButtonText.text = IAPProductstTable.GetItem(pay_item_1).CurrencyType +
                                                           IAPProductstTable.GetItem(pay_item_1).Price;
                }

                RefreshItems();
            });
        }

        private void OnPurchaseConsumableButton_Clicked()
        {
            // The success callback receives s and the failure callback receives e; both are only
            // appended to the output text.
            GameIAPManager.BuyItem(pay_item_0, (s) => { LogOutput($"Buy {s} Success!"); }, (e) =>{ LogOutput($"Buy {e} Fail!"); });
        }

        private void OnPurchaseNonConsumableButton_Clicked()
        {
            GameIAPManager.BuyItem(pay_item_1, (s) => { LogOutput($"Buy {s} Success!"); }, (e) => { LogOutput($"Buy {e} Fail!"); });
        }


        private void OnGetPriceButton_Clicked()
        {
            ClearOutput();
            GetItemPriceTable();
        }

        private void OnGetRestoreButton_Clicked()
        {
            // A null ID list is replaced with an empty array, so string.Join yields an empty list
            // instead of throwing. RefreshItems then updates the non-consumable button from the
            // saved flag.
            GameIAPManager.RestorePurchase((p) =>
            {
                ClearOutput();
                LogOutput($"Got RestorePurchase ID list {string.Join(", ", p ?? new string[0])}");
                RefreshItems();
            });
        }

        private void OnShareButton_Clicked()
        {
            // Screenshots are saved in a datas folder under persistent storage. The folder is
            // created on first use so that WriteAllBytes in the coroutine has a directory to write
            // into.
            string dirPath = Application.persistentDataPath + "/datas/";
            if (!System.IO.Directory.Exists(dirPath))
            {
                ClearOutput();
                Debug.Log("create temp directory");
                System.IO.Directory.CreateDirectory(dirPath);
            }

            StartCoroutine(shareScreenshot(dirPath));
        }

        private void OnShowVideoAdButton_Clicked()
        {
            SingletonMono<GameAdManager>.Instance.ShowVideo(() =>
            {
                LogOutput("播放视频广告成功");
            }, () =>
            {
                LogOutput("播放视频广告失败");
            });
        }

        private void OnShowInstButton_Clicked()
        {
            SingletonMono<GameAdManager>.Instance.ShowInterstitial();
            LogOutput("尝试播放插屏广告");
        }

        IEnumerator shareScreenshot(string vpath)
        {
            // Capturing waits for the end of the frame so rendering is complete; a super-size of 1
            // keeps the screen's own resolution.
            yield return new WaitForEndOfFrame();
            Texture2D screenShot = ScreenCapture.CaptureScreenshotAsTexture(1);
            byte[] datas = screenShot.EncodeToJPG();
            // Only the encoded bytes are needed after this, and a Texture2D is a native Unity
            // object that Destroy releases.
            Destroy(screenShot);
            System.IO.File.WriteAllBytes(vpath + "/screencapture.jpg", datas);
            yield return new WaitForEndOfFrame();
            yield return new WaitForSeconds(0.2f);
            string imagePath = GetScreenShotPath("screencapture.jpg");
            var urlText = GameConsts.GAME_INFO_URL;
            var msg = "游戏标题";
            var shareText = "微博内容";
            SingletonMono<GameworksNativeShare>.Instance.Share(msg, shareText, urlText, imagePath);
        }

        /// <summary>
        /// Builds the path of a file in the datas folder. Every platform case yields the same path,
        /// which matches the folder that the share handler creates.
        /// </summary>
        private static string GetScreenShotPath(string name)
        {
            var vpath = string.Empty;
            switch (Application.platform)
            {
                case RuntimePlatform.WSAPlayerARM:
                    vpath = Application.persistentDataPath + "/datas/" + name;
                    break;
                case RuntimePlatform.WSAPlayerX64:
                    vpath = Application.persistentDataPath + "/datas/" + name;
                    break;
                default:
                    vpath = Application.persistentDataPath + "/datas/" + name;
                    break;
            }

            return vpath;
        }

        

        /// <summary>
        /// Reads the non-consumable's owned flag, stored under its purchase ID with 0 as the
        /// default. A value of 1 disables the button and shows "Purchased". Any other value, such
        /// as 0 after prefs are cleared, enables it and shows currency plus localized price: "CNY"
        /// and "228" give "CNY228".
        /// </summary>
        private void RefreshItems()
        {
            int non_off = XPlayerPrefs.GetInt(pay_item_1, 0);
            if (non_off == 1)
            {
                purchaseNonConsumableButton.interactable = false;
                purchaseNonConsumableButtonText.text = "Purchased";
            }
            else
            {
                purchaseNonConsumableButton.interactable = true;
                var item = IAPProductstTable.GetItem(pay_item_1);
                purchaseNonConsumableButtonText.text = item.CurrencyType + item.LocalizedPrice;
            }
        }

        private void RemoveAllPlayerPrefs()
        {
            // Clearing every pref resets the owned flag to its default, so the RefreshItems call
            // that follows re-enables the non-consumable button.
            XPlayerPrefs.DeleteAll();
            ClearOutput();
            RefreshItems();
        }

        private void ClearOutput()
        {
            outputMsgWindow.text = string.Empty;
        }

        private void LogOutput(string s)
        {
            // Each message is preceded by a newline, so after ClearOutput the text begins with an
            // empty line.
            outputMsgWindow.text += "\n";
            outputMsgWindow.text += s;
        }
    }
}
