// Stand-in for the AntdUI package (not served here): event args, delegates, enums and iCollection.
using System.Collections.ObjectModel;

namespace AntdUI
{
    public class VEventArgs<T> : EventArgs
    {
        public VEventArgs(T value) => Value = value;

        public T Value { get; }
    }

    public class IntEventArgs(int value) : VEventArgs<int>(value);
    public class BoolEventArgs(bool value) : VEventArgs<bool>(value);
    public class DecimalEventArgs(decimal value) : VEventArgs<decimal>(value);
    public class ColorEventArgs(Color value) : VEventArgs<Color>(value);
    public class ObjectNEventArgs(object? value) : VEventArgs<object?>(value);
    public class ObjectsEventArgs(object[] value) : VEventArgs<object[]>(value);

    public delegate void IntEventHandler(object sender, IntEventArgs e);
    public delegate void BoolEventHandler(object sender, BoolEventArgs e);
    public delegate void DecimalEventHandler(object sender, DecimalEventArgs e);
    public delegate void ColorEventHandler(object sender, ColorEventArgs e);
    public delegate void ObjectNEventHandler(object sender, ObjectNEventArgs e);
    public delegate void ObjectsEventHandler(object sender, ObjectsEventArgs e);

    public enum TTypeMini { Default, Primary, Success, Error, Warn, Info }
    public enum TType { None, Success, Info, Warn, Error }
    public enum TAutoSize { None, Auto, Width, Height }
    public enum TAlignFrom { TL, TR, BL, BR, Top, Bottom }

    /// <summary>A collection that tells its owner when it changes.</summary>
    public class iCollection<T> : Collection<T>
    {
        internal Action? Changed;

        public void AddRange(IEnumerable<T> items)
        {
            foreach (var item in items) Add(item);
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            Changed?.Invoke();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            Changed?.Invoke();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            Changed?.Invoke();
        }
    }
}
