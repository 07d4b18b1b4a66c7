using QuataNo.Views.NewApp.NewAppModel;
using QuataNo.Utils;
using QuataNo.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using QuataNo.Utils.Configs;

namespace QuataNo.Views.NewApp
{
    public partial class NewSignManagePage : ContentPage
    {
    }
}
