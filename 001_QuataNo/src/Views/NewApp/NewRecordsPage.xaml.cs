/*
 * Defines a compiled-XAML page whose back button returns to the previous page by popping the
 * navigation stack.
 */
using System;
using QuataNo.Renderers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuataNo.Views.NewApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NewRecordsPage : ContentPage
    {
        public NewRecordsPage()
        {
            InitializeComponent();
        }

        protected async void OnBackButtonClicked(object sender, EventArgs e)
        {
            // Removes the top page of the navigation stack, so the previous page shows again.
            await Navigation.PopAsync();
        }
    }
}
