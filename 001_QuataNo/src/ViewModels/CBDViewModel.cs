/*
 * Holds a bindable ContactsInfo collection of CBBidsInfo items for a view, and lets callers raise
 * PropertyChanged for any property name through OnPropertyChanged.
 */
using QuataNo.Models;
using QuataNo.Models.BidOpenModel;
using QuataNo.Models.HttpModel;
using QuataNo.Services;
using Newtonsoft.Json;
using System.Collections.ObjectModel;

namespace QuataNo.ViewModels
{
    public class CBDViewModel : System.ComponentModel.INotifyPropertyChanged
    {
        #region Fields

        private readonly BidOpenService _service = new BidOpenService();

        private int counter = 11;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        #endregion Fields

        #region Constructors

        public CBDViewModel(BidOpenModel _bmodel)
        {

        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// The setter raises no notification, so code that replaces the collection must call
        /// OnPropertyChanged("ContactsInfo") for bound views to see the new instance.
        /// </summary>
        public ObservableCollection<CBBidsInfo> ContactsInfo { get; set; }

        #endregion Properties

        #region Methods

        public void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(name));
        }

        #endregion Methods


    }
}
