/*
 * Holds a column's display and property names plus a selection flag, and raises a plain
 * IsSelectedChanged event whenever the generated IsSelected property changes.
 */
using System;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Module.History.Controls
{
    public partial class ModelColumnInfo : ObservableObject
    {
        [ObservableProperty]
        private string _displayName = string.Empty;
        public event EventHandler IsSelectedChanged;
        [ObservableProperty]
        private bool _isSelected;
        [ObservableProperty]
        private string _propertyName = string.Empty;

        /// <summary>
        /// The toolkit-generated setter calls this only when the new value differs from the old
        /// one.
        /// </summary>
        partial void OnIsSelectedChanged(bool value)
        {
            IsSelectedChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
