/*
 * Collects a PIN of up to PinLength keys from keypad buttons. AddCharCommand appends a key to
 * InputString along with a matching DisplayText entry, DeleteCharCommand removes the last of each,
 * and IsFinish reports when the length reaches PinLength. InputString and DisplayTexts keep equal
 * lengths because both commands change them together, and each change refreshes whether delete can
 * run.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace QuataNo.ViewModels
{
    public class KeypadViewModel : BaseViewModel
    {
        #region Fields

        private bool isFinish = false;
        private string inputString = "";
        private List<DisplayText> displayTexts = new List<DisplayText>();
        private List<string> enterPins = new List<string>();
        #endregion

        #region Constructors
        /// <summary>
        /// Read on each key press, so a change affects later input, and keys beyond this length are
        /// ignored. For example, with 6, pressing "1", "2" and "3" gives InputString "123" and
        /// three DisplayTexts entries.
        /// </summary>
        public int PinLength { get; set; } = 6;

        public KeypadViewModel()
        {
            IsFinish = false;
            AddCharCommand = new Command<string>((key) =>
            {
                // IsFinish is computed after the append, so it turns true on the sixth key.
                if (this.inputString.Length < PinLength)
                {
                    this.InputString += key;
                    // A new list is assigned, so the DisplayTexts setter raises its notification.
                    DisplayTexts = new List<DisplayText>(DisplayTexts) { new DisplayText { Text = key } };
                }
                IsFinish = this.inputString.Length == PinLength;
            });
            DeleteCharCommand = new Command(() =>
            {
                // This relies on the CanExecute below keeping the length above zero, so Substring
                // and GetRange never run on an empty input.
                this.InputString = this.InputString.Substring(0, this.InputString.Length - 1);
                DisplayTexts = DisplayTexts.GetRange(0, DisplayTexts.Count - 1);
            },
                () => this.InputString.Length > 0);
        }

        #endregion

        #region Properties
        public string InputString
        {
            get { return this.inputString; }
            protected set
            {
                // DeleteCharCommand must already be assigned when this setter runs, since the
                // setter casts it and refreshes it; the constructor assigns it before any command
                // can change the input.
                if (this.inputString != value)
                {
                    this.inputString = value;
                    this.OnPropertyChanged("InputString");
                    (this.DeleteCharCommand as Command).ChangeCanExecute();
                }
            }
        }

        public List<DisplayText> DisplayTexts
        {
            get { return this.displayTexts; }
            set
            {
                // Lists are compared by reference, so reassigning the same list raises nothing,
                // and the commands therefore always build a new list.
                if (displayTexts != value)
                {
                    this.displayTexts = value;
                    this.OnPropertyChanged("DisplayTexts");
                    (this.DeleteCharCommand as Command).ChangeCanExecute();
                }
            }
        }

        public bool IsFinish
        {
            get { return this.isFinish; }
            set
            {
                if (this.isFinish != value)
                {
                    this.isFinish = value;
                    this.OnPropertyChanged("IsFinish");
                }
            }
        }

        public System.Windows.Input.ICommand AddCharCommand { get; protected set; }

        public System.Windows.Input.ICommand DeleteCharCommand { get; protected set; }
        #endregion
    }
    public class  DisplayText{
        public string Text { get; set; }
    }
}
