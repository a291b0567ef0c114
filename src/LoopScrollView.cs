using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A long data list shown through the item widgets that are the view's children. Item i shows data
/// index i and is filled through OnItemChange; with loop the indices wrap.
/// </summary>
public class LoopScrollView_Items : MonoBehaviour
{
    public delegate void OnItemChange(GameObject item, int dataIndex);
    public delegate void OnClickItem(GameObject item, int dataIndex);

    public UIScrollView m_scrollView;
    public UIPanel m_panel;

    private readonly List<UIWidget> mItems = new List<UIWidget>();
    private OnItemChange mOnItemChange;
    private OnClickItem mOnClickItem;
    private int mDataLength;
    private bool mLoop;

    /// <summary>Takes up to itemCount item widgets from under the view.</summary>
    public void Init(bool horizontal, bool loop, int itemCount)
    {
        mLoop = loop;
        mItems.Clear();
        mItems.AddRange(LoopScrollViewUitil.GetItems(transform, OnClick));
        if (mItems.Count > itemCount)
        {
            mItems.RemoveRange(itemCount, mItems.Count - itemCount);
        }
    }

    public void SetDelegate(OnItemChange onItemChange, OnClickItem onClickItem)
    {
        mOnItemChange = onItemChange;
        mOnClickItem = onClickItem;
    }

    public void SetItemDataLength(int length)
    {
        mDataLength = length;
        for (int i = 0; i < mItems.Count; i++)
        {
            UpdateListItem(i);
        }
    }

    public void UpdateListItem(int index)
    {
        int dataIndex = GetLoopScrollIndex(index, 0);
        if (index < mItems.Count && dataIndex >= 0 && mOnItemChange != null)
        {
            mOnItemChange(mItems[index].gameObject, dataIndex);
        }
    }

    /// <summary>The data index of item index moved by offset, or -1 past the ends of a list that does not loop.</summary>
    public int GetLoopScrollIndex(int index, int offset)
    {
        return LoopScrollViewUitil.GetDataIndex(index + offset, mDataLength, mLoop);
    }

    public List<UIWidget> GetItemList()
    {
        return mItems;
    }

    public Transform GetChild(int index)
    {
        return mItems[index].transform;
    }

    public void ClearItemList()
    {
        mItems.Clear();
        mDataLength = 0;
    }

    private void OnClick(GameObject item)
    {
        int index = mItems.FindIndex(w => w.gameObject == item);
        if (index >= 0 && mOnClickItem != null)
        {
            mOnClickItem(item, GetLoopScrollIndex(index, 0));
        }
    }
}

/// <summary>
/// A long data list shown through the few item widgets that are the view's children, in their order.
/// A scroll by one item moves the widget that leaves at one end to the other end and fills only it
/// with the data index that comes in there; with loop the indices wrap, without it the list stops at
/// its ends.
/// </summary>
public class LoopScrollView_ZX : MonoBehaviour
{
    public delegate void OnItemChange(GameObject item, int dataIndex);
    public delegate void OnClickItem(GameObject item, int dataIndex);
    public delegate void OnScaleItem(GameObject item, float scale);

    public UIScrollView m_scrollView;
    public UICenterOnChild m_centerOnChild;
    public UIPanel m_panel;

    private readonly List<UIWidget> mItems = new List<UIWidget>();
    private OnItemChange mOnItemChange;
    private OnClickItem mOnClickItem;
    private OnScaleItem mOnScaleItem;
    private int mDataLength;
    private int mFirst;
    private bool mLoop;
    private bool mCenter;
    private float mCenterScale = 1f;
    private Vector3 mSpacing;

    /// <summary>
    /// The items are spaced as the first two stand; with center the middle item is scaled by
    /// centerScale.
    /// </summary>
    public void Init(bool horizontal, bool loop, bool center, float centerScale)
    {
        mLoop = loop;
        mCenter = center;
        mCenterScale = centerScale;
        mFirst = 0;
        mItems.Clear();
        mItems.AddRange(LoopScrollViewUitil.GetItems(transform, OnClick));
        mSpacing = mItems.Count > 1 ? mItems[1].transform.localPosition - mItems[0].transform.localPosition : Vector3.zero;
    }

    public void SetDelegate(OnItemChange onItemChange, OnClickItem onClickItem, OnScaleItem onScaleItem)
    {
        mOnItemChange = onItemChange;
        mOnClickItem = onClickItem;
        mOnScaleItem = onScaleItem;
    }

    public void SetItemDataLength(int length)
    {
        mDataLength = length;
        mFirst = 0;
        for (int i = 0; i < mItems.Count; i++)
        {
            UpdateListItem(i);
        }
        ScaleItems();
    }

    public void UpdateListItem(int index)
    {
        int dataIndex = GetLoopScrollIndex(mFirst, index);
        if (index < mItems.Count && dataIndex >= 0 && mOnItemChange != null)
        {
            mOnItemChange(mItems[index].gameObject, dataIndex);
        }
    }

    /// <summary>The data index first + offset, or -1 past the ends of a list that does not loop.</summary>
    public int GetLoopScrollIndex(int first, int offset)
    {
        return LoopScrollViewUitil.GetDataIndex(first + offset, mDataLength, mLoop);
    }

    public List<UIWidget> GetItemList()
    {
        return mItems;
    }

    /// <summary>The item shown at that place, counted from the top or left.</summary>
    public Transform GetChild(int index)
    {
        return mItems[index].transform;
    }

    public void ClearItemList()
    {
        mItems.Clear();
        mDataLength = 0;
        mFirst = 0;
    }

    /// <summary>Scrolls the list back by one item.</summary>
    public void UPSimulation()
    {
        Scroll(-1);
    }

    /// <summary>Scrolls the list on by one item.</summary>
    public void DOWNSimulation()
    {
        Scroll(1);
    }

    private void Scroll(int step)
    {
        int first = mFirst + step;
        if (mItems.Count == 0 || !mLoop && (first < 0 || first + mItems.Count > mDataLength))
        {
            return;
        }
        mFirst = GetLoopScrollIndex(first, 0);
        int from = step > 0 ? 0 : mItems.Count - 1;
        int to = mItems.Count - 1 - from;
        UIWidget item = mItems[from];
        item.transform.localPosition = mItems[to].transform.localPosition + mSpacing * step;
        mItems.RemoveAt(from);
        mItems.Insert(to, item);
        UpdateListItem(to);
        ScaleItems();
    }

    private void ScaleItems()
    {
        for (int i = 0; mCenter && mOnScaleItem != null && i < mItems.Count; i++)
        {
            mOnScaleItem(mItems[i].gameObject, i == mItems.Count / 2 ? mCenterScale : 1f);
        }
    }

    private void OnClick(GameObject item)
    {
        int index = mItems.FindIndex(w => w.gameObject == item);
        if (index >= 0 && mOnClickItem != null)
        {
            mOnClickItem(item, GetLoopScrollIndex(mFirst, index));
        }
    }
}

public class LoopScrollViewUitil
{
    /// <summary>Sets up the loop scroll view on the object, adding it when missing.</summary>
    public static void InitLoopScrollView(GameObject view, bool loop, LoopScrollView_ZX.OnItemChange onItemChange, LoopScrollView_ZX.OnClickItem onClickItem)
    {
        LoopScrollView_ZX scroll = view.GetComponent<LoopScrollView_ZX>();
        if (scroll == null)
        {
            scroll = view.AddComponent<LoopScrollView_ZX>();
        }
        scroll.Init(false, loop, false, 1f);
        scroll.SetDelegate(onItemChange, onClickItem, null);
    }

    /// <summary>dataIndex wrapped into the list when it loops, else -1 past its ends.</summary>
    internal static int GetDataIndex(int dataIndex, int dataLength, bool loop)
    {
        if (loop && dataLength > 0)
        {
            return (dataIndex % dataLength + dataLength) % dataLength;
        }
        return dataIndex >= 0 && dataIndex < dataLength ? dataIndex : -1;
    }

    /// <summary>The view's children that are widgets, each clicked through onClick.</summary>
    internal static List<UIWidget> GetItems(Transform view, UIEventListener.VoidDelegate onClick)
    {
        List<UIWidget> items = new List<UIWidget>();
        for (int i = 0; i < view.childCount; i++)
        {
            UIWidget item = view.GetChild(i).GetComponent<UIWidget>();
            if (item == null)
            {
                continue;
            }
            UIEventListener listener = item.GetComponent<UIEventListener>();
            if (listener == null)
            {
                listener = item.gameObject.AddComponent<UIEventListener>();
            }
            listener.onClick = onClick;
            items.Add(item);
        }
        return items;
    }
}
