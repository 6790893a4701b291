/*
 * Shows one item tab as selected or unselected, and asks ItemViewScript to switch to the tab when
 * an unselected tab is touched.
 */
using UnityEngine;
using UnityEngine.UI;

public class TabScript : MonoBehaviour {

    public EN_ITEM_TAB ItemTabKind;

    public Sprite[] TabSprites;

    public Image TabImage;
    public Image TabIconImage;

    private bool ActiveFlg;
    public ItemViewScript ItemViewSc;

    public void SetTabData(bool flg ) {
        if ( flg ) {
            // TabSprites[0] is the selected look and TabSprites[1] the unselected one. The icon is
            // greyed when unselected.
            TabImage.sprite = TabSprites[0];
            TabIconImage.color = Color.white;
        }
        else {
            TabImage.sprite = TabSprites[1];
            TabIconImage.color = new Color( 0.5f, 0.5f, 0.5f );
        }

        ActiveFlg = flg;
    }

    public void TabTouch() {
        // Touching the tab that is already active does nothing, which avoids a needless list
        // rebuild.
        if ( !ActiveFlg ) {
            SoundManager.Instance.PlaySE( EN_SE_SYSTEM.SE_PIKO_OK );

            ItemViewSc.ChangeTab( ItemTabKind );
        }
    }
}
