using QuataNo.Models.BidOpenModel;
using QuataNo.Models.Entity.MelveRa;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuataNo.Views.BidOpen.DLBJ
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DLBJTestPage : ContentPage
    { }
}
