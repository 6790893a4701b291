// The SDK sample panel's scene: the objects PurchaseExample finds under itself (it binds its buttons in Start).
using Game.Managers;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using static Host.Build;

namespace Host
{
    public static partial class Scenes
    {
        /// <summary>
        /// Registers the builder under "PurchaseExample", the name a "--scene" argument or
        /// SceneManager.Load has to use to reach this panel.
        /// </summary>
        static partial void RegisterPurchaseExample() => SceneManager.Register("PurchaseExample", Panel);

        static void Panel()
        {
            var panel = Add<PurchaseExample>("PurchaseExample");
            var basePanel = Obj("BasePanel", panel.transform);
            float y = 400;
            void Plain(string name, Transform parent, string label)
            {
                Button b = Add<Button>(name, parent);
                b.gameObject.AddComponent<Image>();
                // y is lowered before it is used, so the first button sits at 300 and each later
                // one 100 lower. That gives ShowInst 300, ShowVideo 200, Share 100, DeletePrefs 0,
                // the two item buttons -100 and -200, GetPrice -300 and Restore -400.
                b.transform.localPosition = new Vector3(0, y -= 100, 0);
                Text("Text", b.transform, label);
            }
            Plain("ButtonShowInst", basePanel.transform, "Show Interstitial");
            Plain("ButtonShowVideo", basePanel.transform, "Show Video");
            Plain("ButtonShare", basePanel.transform, "Share");
            Plain("ButtonDeletePrefs", basePanel.transform, "Delete Prefs");
            var items = Obj("Items", basePanel.transform);
            // Both item buttons are named "Button", so only their paths, ending UIItem_0/Button
            // and UIItem_1/Button, tell them apart in Target and Screen.
            Plain("Button", Obj("UIItem_0", items.transform).transform, "");
            Plain("Button", Obj("UIItem_1", items.transform).transform, "");
            Plain("ButtonGetPrice", basePanel.transform, "Get Price");
            Plain("ButtonRestore", basePanel.transform, "Restore");
            Text("OutputMessage", basePanel.transform);
        }
    }
}
