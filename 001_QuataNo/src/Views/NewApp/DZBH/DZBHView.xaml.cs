/*
 * Opens a bid page for a tapped trade item in the list, keeping a popup open while that page is
 * pushed.
 */
using QuataNo.Models.Entity;
using QuataNo.ViewModels;
using Syncfusion.ListView.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuataNo.Views.NewApp.DZBH
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DZBHView : ContentView
    {
        public DZBHView()
        {
            InitializeComponent();
        }

        private async void listView_ItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {
            if (e.ItemData != null)
            {
                // The popup is opened before the awaited push and closed once the push finishes.
                popupLayout.IsOpen = true;
                var ntt = e.ItemData as TradeInfoEntity;
                // The current login is attached to the tapped entity before the bid page receives
                // it.
                ntt.loginEntity = App.Instance.LoginNtt;
                await Navigation.PushAsync(new DZBHBidPage(ntt));
                popupLayout.IsOpen = false;
            }
        }
    }
}
