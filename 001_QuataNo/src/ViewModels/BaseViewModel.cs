/*
 * Base for view models that raise PropertyChanged: SetProperty writes a backing field and notifies
 * only when the value differs, and OnPropertyChanged fills in the caller's member name when none
 * is passed.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace QuataNo.ViewModels
{
    public class BaseViewModel : INotifyPropertyChanged
    {
        public BaseViewModel()
        {
        }

        protected void OnPropertyChanged([CallerMemberName] string PropertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(PropertyName));
        }


        protected bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            // Equals here is object.Equals, so two nulls count as equal and the method returns
            // false without raising the event.
            if (Equals(storage, value))
                return false;

            storage = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
