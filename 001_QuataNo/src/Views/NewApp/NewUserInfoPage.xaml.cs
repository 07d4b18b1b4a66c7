/*
 * Displays login details through data binding, labels the page with the app-wide corporation name,
 * and pops itself from navigation when the back button is pressed.
 */
using QuataNo.Models.Entity;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuataNo.Views.NewApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NewUserInfoPage : ContentPage
    {
        public NewUserInfoPage(CertUserEntity cuNtt, LoginEntity lgNtt)
        {
            InitializeComponent();
            // XAML bindings on this page resolve against the login entity.
            BindingContext = lgNtt;
            corpLabel.Text = App.Instance.AppCorpNtt.CorpName;
        }

        private async void OnBackButtonClicked(object sender, EventArgs e)
        {
            await Navigation.PopAsync();
        }
    }
}
