/*
 * Exposes an ObservableCollection of JTJZS items for binding, and raises PropertyChanged whenever
 * the whole collection is replaced.
 */
using QuataNo.Models.BidOpenModel;
using Syncfusion.TreeView.Engine;
using System.Collections.ObjectModel;
using Xamarin.Forms;

namespace QuataNo.ViewModels
{
    public class JTJZViewModel:System.ComponentModel.INotifyPropertyChanged
    {
        #region Fields
        ObservableCollection<JTJZS> items;
        #endregion
        #region Properties

        public ObservableCollection<JTJZS> Items
        {
            get { return items; }
            set
            {
                // There is no equality check, so assigning even the same collection raises Items
                // again; item adds and removes are reported by the collection itself.
                items = value;
                RaisedOnPropertyChanged("Items");
            }
        }
       

        #endregion
        #region Constructors

        public JTJZViewModel()
        {
            // Starts with an empty collection, so Items is not null before data arrives.
            Items = new ObservableCollection<JTJZS>();
        }

        #endregion

        #region 通知

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        public void RaisedOnPropertyChanged(string _PropertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(_PropertyName));
            }
        }

        #endregion
    }
}
