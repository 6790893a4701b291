// Stand-in for FancyScrollView: one cell per item from a prefab, placed by a scroll position (in cells) that moves to an index over a duration or by a drag.
// Cell copies are named by their index (prefab name + index) so the host can tap one.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace FancyScrollView
{
    public class FancyScrollViewCell<TData, TContext> : MonoBehaviour where TContext : class
    {
        public virtual void SetContext(TContext context) { }
        public virtual void UpdateContent(TData itemData) { }
        public virtual void UpdatePosition(float position) { }
    }

    public class FancyScrollView<TData, TContext> : MonoBehaviour where TContext : class
    {
        public float cellInterval = 0.2f;
        public GameObject cellPrefab;
        public Transform cellContainer;
        public float snapDuration = 0.2f;

        protected TContext context;
        protected List<TData> cellData = new List<TData>();
        protected List<FancyScrollViewCell<TData, TContext>> cells = new List<FancyScrollViewCell<TData, TContext>>();
        protected float currentPosition;

        float scrollFrom, scrollTarget, scrollTime, scrollDuration = -1f;
        Action<int> onSelectionChanged;

        protected void SetContext(TContext context)
        {
            this.context = context;
        }

        // Called with the nearest index after a drag has snapped.
        public void OnSelectionChanged(Action<int> callback)
        {
            onSelectionChanged = callback;
        }

        protected void UpdateContents(IList<TData> items)
        {
            cellData = new List<TData>(items);
            UpdateContents();
        }

        protected void UpdateContents()
        {
            while (cells.Count < cellData.Count)
            {
                GameObject obj = Instantiate(cellPrefab, cellContainer != null ? cellContainer : transform);
                obj.name = cellPrefab.name + cells.Count;
                cells.Add(obj.GetComponent<FancyScrollViewCell<TData, TContext>>());
            }
            while (cells.Count > cellData.Count)
            {
                Destroy(cells[cells.Count - 1].gameObject);
                cells.RemoveAt(cells.Count - 1);
            }
            for (int i = 0; i < cells.Count; i++)
            {
                cells[i].SetContext(context);
                cells[i].UpdateContent(cellData[i]);
            }
            UpdatePosition(currentPosition);
        }

        protected void UpdatePosition(float position)
        {
            currentPosition = position;
            for (int i = 0; i < cells.Count; i++)
            {
                cells[i].UpdatePosition(0.5f + (i - position) * cellInterval);
            }
        }

        // A zero duration jumps at once; the position is applied again on the next Update either way.
        public void ScrollTo(int index, float duration)
        {
            scrollFrom = currentPosition;
            scrollTarget = index;
            scrollTime = 0f;
            scrollDuration = Math.Max(duration, 0f);
            if (scrollDuration == 0f)
            {
                UpdatePosition(index);
            }
        }

        // A finger dragged by delta pixels (the host's drag): leftward moves toward later items, a cell spanning
        // cellInterval of the screen's width; then snaps to the nearest cell.
        public void Drag(Vector2 delta)
        {
            float deltaCells = -delta.x / (Screen.width * cellInterval);
            float position = Math.Clamp(currentPosition + deltaCells, 0f, Math.Max(cellData.Count - 1, 0));
            UpdatePosition(position);
            int index = (int)Math.Floor(position + 0.5f);
            ScrollTo(index, snapDuration);
            if (onSelectionChanged != null)
            {
                onSelectionChanged(index);
            }
        }

        protected virtual void Update()
        {
            if (scrollDuration < 0f)
            {
                return;
            }
            scrollTime += Time.unscaledDeltaTime;
            float t = scrollDuration > 0f ? Math.Min(scrollTime / scrollDuration, 1f) : 1f;
            if (t >= 1f)
            {
                scrollDuration = -1f;
            }
            float e = 1f - (1f - t) * (1f - t) * (1f - t);
            UpdatePosition(scrollFrom + (scrollTarget - scrollFrom) * e);
        }
    }
}
