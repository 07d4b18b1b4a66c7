/*
 * Pairs a PIN string with a KeypadViewModel; both are plain properties that raise no change
 * notifications.
 */
using Xamarin.Forms;

namespace QuataNo.ViewModels
{
    public class PinViewModel
    {
        #region Fields
        private string _pin;

        private KeypadViewModel _pinvm;

        #endregion

        #region Properties
        public KeypadViewModel PinVM 
        {
            get { return _pinvm; }
            set { _pinvm = value; }
        }

        public string Pin
        {
            get { return _pin; }
            set { _pin = value; }
        }
        #endregion


    }
}
