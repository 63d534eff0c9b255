// Stand-in for Mono.Android's Android.Database namespace: cursors and data-set observers.
using System;

namespace Android.Database
{
    public partial interface ICursor : IDisposable
    {
        bool IsClosed { get; }
        void Close();
        int GetColumnIndex(string columnName);
        string GetString(int columnIndex);
        bool MoveToFirst();
    }

    public abstract partial class DataSetObserver : Java.Lang.Object
    {
        public virtual void OnChanged() { }
    }
}
