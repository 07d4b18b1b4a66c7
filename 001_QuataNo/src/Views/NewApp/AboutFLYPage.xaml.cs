/*
 * Code-behind for a compiled XAML page whose only logic navigates back.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuataNo.Views.NewApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AboutFLYPage : ContentPage
    {
        public AboutFLYPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Being an event handler, this is async void; it awaits popping the top page off this
        /// page's navigation stack.
        /// </summary>
        async void OnBackButtonClicked(object sender, EventArgs e)
        {
            await this.Navigation.PopAsync();
        }
    }
}
