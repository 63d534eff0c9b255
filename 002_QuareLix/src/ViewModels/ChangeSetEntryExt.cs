using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace QuareLix.ViewModels
{
    /// <summary>
    /// Base of SectionItem: an entry with an id whose setters go through SetValueRefresh.
    /// </summary>
    public class ChangeSetEntryExt : NotifyableBaseObject
    {
        public string Id { get; set; }

        public ChangeSetEntryExt Entry { get; set; }

        public virtual Task<bool> RefreshAsync()
        {
            return RefreshEntryAsync();
        }

        public virtual Task<bool> RefreshEntryAsync()
        {
            return RefreshEntryAsync(Id, false);
        }

        protected Task<bool> RefreshEntryAsync(string id, bool force)
        {
            // Completes synchronously. The result is true only for a non-null id, so an entry
            // without Id reports false.
            return Task.FromResult(id != null);
        }

        protected bool SetValueRefresh<T>(ref T field, Func<T> value, [CallerMemberName] string propertyName = null)
        {
            // Passes the caller's name on, so PropertyChanged names the property that called
            // SetValueRefresh.
            return SetValue(ref field, value, propertyName);
        }
    }
}
