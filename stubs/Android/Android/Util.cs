// Stand-in for Mono.Android's Android.Util namespace: the stand-in phone's display (1080x1920 px at
// density 3), sparse arrays and the Android exception bases.
using System.Collections.Generic;

namespace Android.Util
{
    public partial class DisplayMetrics : Java.Lang.Object
    {
        public float Density { get; set; } = 3f;
        public int WidthPixels { get; set; } = 1080;
        public int HeightPixels { get; set; } = 1920;
    }

    public partial class SparseArray : Java.Lang.Object
    {
        readonly SortedDictionary<int, Java.Lang.Object> _items = new SortedDictionary<int, Java.Lang.Object>();

        public int Size() => _items.Count;
        public Java.Lang.Object ValueAt(int index) => new List<Java.Lang.Object>(_items.Values)[index];
        internal void Put(int key, Java.Lang.Object value) => _items[key] = value;
    }

    public partial interface IAttributeSet { }

    public partial class AndroidException : Java.Lang.Exception
    {
        public AndroidException() { }
        public AndroidException(string message) : base(message) { }
    }

    public partial class AndroidRuntimeException : Java.Lang.RuntimeException { }
}
