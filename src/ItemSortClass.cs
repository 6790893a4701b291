/*
 * Pairs an item kind with its recommendation priority for sorting.
 */
using UnityEngine;

public class ItemSortClass {
    public EN_ITEM_KIND ItemKind;
    public int Yuusendo;

    public ItemSortClass( EN_ITEM_KIND item_kind, int yuusen ) {
        ItemKind = item_kind;
        Yuusendo = yuusen;
    }
}
