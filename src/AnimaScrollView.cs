using System.Collections.Generic;
using FancyScrollView;

/// <summary>
/// Anima carousel. A drag that snaps to a cell selects it like UpdateSelection does.
/// </summary>
public class AnimaScrollView : FancyScrollView<AnimaCellData, AnimaScrollViewContext>
{
    void Awake()
    {
        OnSelectionChanged(index => context.SelectedIndex = index);
    }

    public void UpdateData(List<AnimaCellData> data, AnimaScrollViewContext context)
    {
        SetContext(context);
        UpdateContents(data);
    }

    /// <summary>
    /// Selects the cell and scrolls it to the centre; a duration of 0 jumps there at once.
    /// </summary>
    public void UpdateSelection(int index, float duration = 0.35f)
    {
        context.SelectedIndex = index;
        ScrollTo(index, duration);
    }
}
