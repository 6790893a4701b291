/*
 * Callbacks run after item setup and when an item's GameObject is updated.
 */
using UnityEngine;

public interface IInfiniteScrollSetup
{
    void OnPostSetupItems();
    void OnUpdateItem(int itemCount, GameObject obj);
}
