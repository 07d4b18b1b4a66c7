/*
 * Shows the logged-in user's project nodes, fetched through CertUserHttpService by the user's ID
 * card each time the page appears. A popup stays open while the request runs. Tapping a node opens
 * its bid information page.
 */
using QuataNo.Models.DataModel;
using QuataNo.Models.Entity;
using QuataNo.Services;
using QuataNo.Services.Http;
using System;
using System.Collections.ObjectModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuataNo.Views.NewApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyProjectsPage : ContentPage
    {
        private ObservableCollection<TNode> _nodes;
        private readonly IToast _itoast = DependencyService.Get<IToast>();

        private readonly CertUserHttpService _cuhServ = new CertUserHttpService();
        private LoginEntity _lgNtt;

        public MyProjectsPage(LoginEntity lgNtt)
        {
            // Kept so that OnAppearing can send its IDCard on every reload.
            this._lgNtt = lgNtt;

            InitializeComponent();
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();

            popupLayout.IsOpen = true;

            var list = await this._cuhServ.GetMyProjectsNode(this._lgNtt.IDCard);

            // A null response clears the list instead of throwing.
            this.projListView.ItemsSource = list?.data;

            popupLayout.IsOpen = false;
        }

        private async void OnBackButtonClicked(object sender, EventArgs e)
        {
            await Navigation.PopAsync();
        }

        private async void projListView_ItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {
            var ndeItem = e.ItemData as ProjNode;

            // The tapped node is pushed onto this page's navigation stack, so popping that page
            // returns here.
            await Navigation.PushAsync(new ZaoJia.ZJBidInfoPage(ndeItem));
        }
    }
}
