/*
 * Code-behind for a Xamarin.Forms page with a compiled XAML layout, whose back button returns to
 * the previous page.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuataNo.Views.MobileCA
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MessageListPage : ContentPage
    {
        public MessageListPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Uses async void because it handles a button event.
        /// </summary>
        protected async void OnBackButtonClicked(object sender, EventArgs e)
        {
            // Removes this page from the navigation stack.
            await Navigation.PopAsync();
        }
    }
}
