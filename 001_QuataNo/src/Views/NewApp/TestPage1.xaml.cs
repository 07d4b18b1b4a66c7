/*
 * Each time the page appears, it gives countLabel a new countdown view model and fills collection
 * with 100 text items. Pressing the confirm button shows gridStatusShow and hides that button.
 */
using QuataNo.Models.BidOpenModel;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuataNo.Views.NewApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TestPage1 : ContentPage
    {
        public TestPage1()
        {
            InitializeComponent();


        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // A new view model is built on every appearance. The first argument works out to 20 *
            // 1000 = 20000.
            countLabel.BindingContext = new CountDownViewModel(20 * 1000, "开标记录");

            List<object> objs = new List<object>();
            for (int i = 0; i < 100; i++)
            {
                // The items carry the labels "i = 0" through "i = 99".
                objs.Add(new UserItem<string>($"i = {i}"));
            }
            collection.ItemsSource = objs;
        }

        private void confirmBtn_Clicked(object sender, EventArgs e)
        {
            gridStatusShow.IsVisible = true;
            (sender as Syncfusion.XForms.Buttons.SfButton).IsVisible = false;
        }
    }
}
