/*
 * Shows a Xamarin.Forms page whose list holds one certificate entry built in code, not loaded from
 * elsewhere. The back button pops this page, while the record button and any list selection push a
 * new NewRecordsPage.
 */
using QuataNo.ViewModels;
using Syncfusion.ListView.XForms;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuataNo.Views.NewApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NewCertListPage : ContentPage
    {
        public NewCertListPage()
        {
            InitializeComponent();

            var certUserList = new List<CertUserViewModel>();

            var item1 = new CertUserViewModel() { CorpName = "示例单位" };
            certUserList.Add(item1);

            // Runs after InitializeComponent, because CertUserList is only created when the XAML
            // loads.
            CertUserList.ItemsSource = certUserList;
        }
        protected async void OnBackButtonClicked(object sender, EventArgs e)
        {
            await Navigation.PopAsync();
        }
        protected async void OnRecordButtonClicked(object sender, EventArgs e)
        { 
            await Navigation.PushAsync(new NewRecordsPage());
        }
        private async void SfListView_SelectionChanged(object sender, ItemSelectionChangedEventArgs e)
        {
            var item = e.AddedItems.FirstOrDefault();
            // Each selection change pushes another page onto the navigation stack.
            await Navigation.PushAsync(new NewRecordsPage());
        }
    }
}
