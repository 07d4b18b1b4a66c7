/*
 * Shows one project's bid details. The ProjNode constructor binds the page to that node and
 * fetches its list of BidNode entries synchronously, and OnAppearing gives that list to the list
 * view. Tapping a list row flips that node's IsVisible flag, and tapping a tree node of grade 11
 * opens an activity page for it.
 */
using System;
using QuataNo.Models.DataModel;
using QuataNo.Renderers;
using QuataNo.Services;
using QuataNo.Services.Http;
using Syncfusion.ListView.XForms;
using Syncfusion.TreeView.Engine;
using Syncfusion.XForms.TreeView;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuataNo.Views.NewApp.ZaoJia
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ZJBidInfoPage : ContentPage
    {
        ProjResult<BidNode> _bidNode = null;

        private readonly IToast _itoast = DependencyService.Get<IToast>();

        private string _id;

        private ProjNode item;

        private readonly CertUserHttpService _cuhServ = new CertUserHttpService();

        public ZJBidInfoPage()
        {
            InitializeComponent();
        }

        public ZJBidInfoPage(string id)
        {
            InitializeComponent();
            _id = id;
        }

        public ZJBidInfoPage(ProjNode item)
        {
            InitializeComponent();
            this.item = item;
            this.BindingContext = this.item;

            // Runs during construction, so the result is already stored when OnAppearing reads
            // _bidNode.data.
            _bidNode = _cuhServ.GetFileOrgList(item.Id);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            this.projListView.ItemsSource = _bidNode.data;
        }

        private async void OnBackButtonClicked(object sender, EventArgs e)
        {
            await Navigation.PopAsync();
        }

        private void projListView_ItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {
            // The pattern match leaves row data that is not a BidNode untouched. Each tap flips
            // the flag, so a second tap restores it.
            if (e.ItemData is BidNode node) node.IsVisible = !node.IsVisible;
        }

        private async void treeView_ItemTapped(object sender, Syncfusion.XForms.TreeView.ItemTappedEventArgs e)
        {
            var item = (BidNode) e.Node.Content;
            // Only grade-11 nodes navigate. Taps on nodes of any other grade do nothing.
            if (item.Grade == 11) await Navigation.PushAsync(new ZJActivityInfoPage(item));
        }

        private void treeView_QueryNodeSize(object sender, QueryNodeSizeEventArgs e)
        {
            var visualCount = e.Node.VisibleNodesCount;
        }
    }
}
