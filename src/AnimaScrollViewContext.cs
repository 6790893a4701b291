/*
 * Shares the selected cell position with the scroll view. The setter calls OnSelectedIndexChanged
 * only on real changes, and the -1 start makes any first valid index fire it.
 */
using System;

public class AnimaScrollViewContext
{
    public Action<AnimaScrollViewCell> OnPressedCell;
    public Action<int> OnSelectedIndexChanged;

    int selectedIndex = -1;
    public int SelectedIndex
    {
        get { return selectedIndex; }
        set
        {
            var changed = selectedIndex != value;
            selectedIndex = value;
            if ( changed)
            {
                OnSelectedIndexChanged?.Invoke(selectedIndex);
            }
        }
    }
}
