/*
 * Bindable main-page state (a name, a corporation name and an open flag), stored through
 * BaseViewModel's SetProperty, plus two commands for a view to bind.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace QuataNo.ViewModels
{
   public class NewMainViewModel:BaseViewModel
    {
        string _name;
        string _corpName;
        bool _isOpen;
        public bool IsOpen
        {
            get => _isOpen;
            set => SetProperty(ref _isOpen, value);
        }
        public string Name
        {
            get => _name;
            set => SetProperty(ref _name, value);
        }

        public string CorpName
        {
            get => _corpName;
            set => SetProperty(ref _corpName, value);
        }

        public ICommand QrCodeCommand { get;  private set; }
        public ICommand NavigateCommand { get; private set; }


        public NewMainViewModel()
        {
            // CanExecute always returns false, so controls bound to this command stay disabled and
            // its empty action does not run.
            QrCodeCommand = new Command(
                              () =>
                              {

                              },
                              () => false);

            // The parameter must be a Page type with a public parameterless constructor; otherwise
            // Activator or the cast throws.
            NavigateCommand = new Command<Type>(async (pageType) =>
            {
                _ = (Page)Activator.CreateInstance(pageType);
            });
        }
       
    }
}
