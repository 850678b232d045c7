/*
 * Holds the scroller's shown cell views; the indexer checks against count, not against the array's
 * length.
 */
namespace EnhancedUI.EnhancedScroller
{
    /// <summary>
    /// A growable array that keeps its storage when cleared, so refilling it makes no garbage.
    /// </summary>
    public class SmallList<T>
    {
        private T[] data = new T[8];
        private int count;

        public int Count
        {
            get { return count; }
        }

        public T this[int index]
        {
            get
            {
                if (index < 0 || index >= count) throw new System.ArgumentOutOfRangeException("index");
                return data[index];
            }
            set
            {
                if (index < 0 || index >= count) throw new System.ArgumentOutOfRangeException("index");
                data[index] = value;
            }
        }

        public void Add(T item)
        {
            // Capacity doubles from 8 to 16 to 32, so the ninth Add makes the first resize.
            if (count == data.Length) System.Array.Resize(ref data, data.Length * 2);
            data[count++] = item;
        }

        public void Clear()
        {
            // Clearing only the used slots drops references to old items while the array itself
            // stays.
            System.Array.Clear(data, 0, count);
            count = 0;
        }
    }
}
