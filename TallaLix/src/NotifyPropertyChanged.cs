/*
 * Implements INotifyPropertyChanged. OnPropertyChanged raises the event only when a handler is
 * attached, and with no argument it uses the caller's member name; PropertyChangedHandler lets
 * subclasses read the delegate.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace TallaLix
{
    public class NotifyPropertyChanged : INotifyPropertyChanged
    {
        protected PropertyChangedEventHandler PropertyChangedHandler => this.PropertyChanged;

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged([CallerMemberName]string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
