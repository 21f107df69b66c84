using System.ComponentModel;

namespace Pritatro.Common.ConfigurationGUI
{
    /// <summary>
    /// Base of the window's binding sources: raises PropertyChanged for a named property.
    /// </summary>
    public abstract class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
