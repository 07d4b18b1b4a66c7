/*
 * Shows a trade record on a Xamarin.Forms page by making it the binding context, keeps the other
 * constructor arguments in fields, and goes back a page when the back button is clicked.
 */
using System;
using QuataNo.Models.BidOpenModel;
using QuataNo.Models.HttpModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuataNo.Views.BidOpen
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BidOpenProjectInfoPage : ContentPage
    {
        private int _flag = 0;
        private BidOpenAPIDTO _input = new BidOpenAPIDTO();
        private BidOpenModel _bmodel = new BidOpenModel();
        private Models.Entity.TradeInfoEntity _item = new Models.Entity.TradeInfoEntity();

        public BidOpenProjectInfoPage(BidOpenAPIDTO input, BidOpenModel bmodel,Models.Entity.TradeInfoEntity item,int flag)
        {
            _flag = flag;
            _input = input;
            _bmodel = bmodel;
            _item = item;
            // XAML elements are built here, so the binding context set next reaches them.
            InitializeComponent();
            BindingContext = item;
        }
        protected async void OnBackButtonClicked(object sender, EventArgs e)
        {
            // Removes this page from the navigation stack, showing the page that pushed it.
            await Navigation.PopAsync();
        }
    }
}
