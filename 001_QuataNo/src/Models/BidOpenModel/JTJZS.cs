/*
 * Holds a name and an integer id and reports changes through INotifyPropertyChanged, so bound
 * views refresh whenever either setter stores a different value; assigning an equal value raises
 * nothing.
 */
using System.ComponentModel;

namespace QuataNo.Models.BidOpenModel
{
    public class JTJZS : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with the given name, or does nothing when no handler is attached.
        /// </summary>
        public void RaisedOnPropertyChanged(string _PropertyName)
        {
            // take a copy to prevent thread issues
            PropertyChangedEventHandler handler = PropertyChanged;

            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(_PropertyName));
            }
        }

        private string bidName;

        public string BidName
        {
            set
            {
                // The equality check means a repeated assignment is silent; for example, setting
                // "A" twice raises the event once.
                if (bidName != value)
                {
                    this.bidName = value;
                    // The name passed must match the property exactly, or listeners for BidName
                    // will not refresh.
                    RaisedOnPropertyChanged("BidName");
                }
            }
            get
            {
                return this.bidName;
            }
        }

        private int bidId;

        public int BidID
        {
            set
            {
                if (bidId != value)
                {
                    this.bidId = value;
                    RaisedOnPropertyChanged("BidID");
                }
            }
            get
            {
                return this.bidId;
            }
        }
    }
}
