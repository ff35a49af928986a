using System.ComponentModel;
using System.Runtime.CompilerServices;
using briviNex.Core.Interfaces;

namespace briviNex.Core.Models.ViewModels
{
    public abstract class BaseViewModel : INotifyPropertyChanged, IBaseViewModel
    {
        virtual public void OnAppearing()
        {
        }

        virtual public void OnDisappearing()
        {
        }

        bool isLoading;

        public bool IsLoading
        {
            get => isLoading;
            set
            {
                if (isLoading == value)
                    return;

                isLoading = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IsLoading)));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
