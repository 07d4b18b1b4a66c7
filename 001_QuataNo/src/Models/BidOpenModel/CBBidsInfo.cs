/*
 * Holds one bid section's name and its company list, plus an IsVisible flag that notifies bound
 * views when it is set.
 */
using System.ComponentModel;
using System.Collections.Generic;

using Xamarin.Forms;

namespace QuataNo.Models.BidOpenModel
{
    public class CBBidsInfo : INotifyPropertyChanged
    {
        public string BidName { get; set; }
        public List<CorpInfo> CorpInfo { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged with the given name and does nothing when no handler is attached.
        /// </summary>
        public void RaisedOnPropertyChanged(string _PropertyName)
        {
            if (this.PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(_PropertyName));
            }
        }

        private bool isVisible;
        public bool IsVisible
        {
            get { return isVisible; }
            // Notifies even when the new value equals the old one.
            set { isVisible = value; RaisedOnPropertyChanged("IsVisible"); }
        }
    }
}
