// Stand-in for NGUI's BetterList<T>: a growable list whose backing array (buffer) and count (size) are public.
using System;
using System.Collections.Generic;

public class BetterList<T>
{
    public T[] buffer;
    public int size;

    public T this[int i]
    {
        get { return buffer[i]; }
        set { buffer[i] = value; }
    }

    public void Add(T item)
    {
        if (buffer == null || size == buffer.Length)
        {
            Array.Resize(ref buffer, Math.Max(32, size * 2));
        }
        buffer[size++] = item;
    }

    public bool Remove(T item)
    {
        int i = IndexOf(item);
        if (i < 0)
        {
            return false;
        }
        RemoveAt(i);
        return true;
    }

    public void RemoveAt(int index)
    {
        if (buffer != null && index >= 0 && index < size)
        {
            --size;
            Array.Copy(buffer, index + 1, buffer, index, size - index);
            buffer[size] = default(T);
        }
    }

    public int IndexOf(T item)
    {
        return buffer == null ? -1 : Array.FindIndex(buffer, 0, size, x => EqualityComparer<T>.Default.Equals(x, item));
    }

    public bool Contains(T item)
    {
        return IndexOf(item) >= 0;
    }

    /// <summary>Empties the list and keeps its buffer.</summary>
    public void Clear()
    {
        if (buffer != null)
        {
            Array.Clear(buffer, 0, size);
        }
        size = 0;
    }

    /// <summary>Empties the list and drops its buffer.</summary>
    public void Release()
    {
        size = 0;
        buffer = null;
    }
}
