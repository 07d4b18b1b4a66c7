/*
 * Shows a six-slot PIN indicator that mirrors a keypad view model's InputString. When a
 * KeypadViewModel raises PropertyChanged for InputString, the handler copies the string, fills one
 * slot per entered character, sets IsFinish, hides the view at six characters and raises Finished.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using QuataNo.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace QuataNo.Views.NewApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PinView : ContentView
    {
        public event EventHandler<EventArgs> Finished;
        /// <summary>
        /// Last InputString seen from the view model; empty until the first change.
        /// </summary>
        public string InputStr { get; private set; } = "";

        /// <summary>
        /// Initializes a new instance of the <see cref="PinView"/> class.
        /// </summary>
        public PinView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Updates the view when the view model changes the input string.
        /// </summary>
        /// <param name="sender">The view model.</param>
        /// <param name="e">The property changed event arguments.</param>
        private void KeypadViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            KeypadViewModel viewModel = sender as KeypadViewModel;
            // Changes to any other property are ignored.
            if (e.PropertyName.Equals("InputString"))
            {
                InputStr = viewModel.InputString;
                viewModel.IsFinish = InputStr.Length == 6;
                // The first InputStr.Length slots turn black; with four characters, slots 0 to 3
                // are filled and slots 4 and 5 are cleared below.
                for (int index = 0; index < InputStr.Length; index++)
                {
                    Frame pinFrame = EnterPinsGrid.Children[index] as Frame;
                    BoxView pin = pinFrame.Content as BoxView;
                    pin.BackgroundColor = Color.Black;
                }

                for (int index = InputStr.Length; index < 6; index++)
                {
                    Frame pinFrame = EnterPinsGrid.Children[index] as Frame;
                    BoxView pin = pinFrame.Content as BoxView;
                    pin.BackgroundColor = Color.Transparent;
                }

                // The view hides once six characters are entered and shows again when fewer
                // remain.
                IsVisible = !viewModel.IsFinish;
                if (InputStr.Length == 6)
                {
                    // The completed PIN string is passed as the sender, with null event arguments.
                    Finished?.Invoke(viewModel.InputString, null);
                }
            }
        }
    }
}
