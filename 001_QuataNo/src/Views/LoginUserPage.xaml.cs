/*
 * Looks up saved login data when the page is built and binds it for display, or sends the user to
 * the login page if none is found; the back button returns to the main route.
 */
using QuataNo.Services;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace QuataNo.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoginUserPage : ContentPage
    {
        public LoginUserPage()
        {
            InitializeComponent();
            GetLogin();
        }
        private void GetLogin()
        {
            var result = new LoginService().GetLogin();
            if (!result.Result)
            {
                Navigation.PushAsync(new LoginPage(0));
                return;
            }
            // If ResultValue is not a LoginEntity, the cast yields null and the page binds to
            // nothing.
            var ret = result.ResultValue as QuataNo.Models.Entity.LoginEntity;
            BindingContext = ret;
        }
        protected async void OnBackButtonClicked(object sender, EventArgs e)
        {
           // The leading "//" makes this an absolute Shell route.
           await Xamarin.Forms.Shell.Current.GoToAsync($"//MainPage");
        }
    }
}
