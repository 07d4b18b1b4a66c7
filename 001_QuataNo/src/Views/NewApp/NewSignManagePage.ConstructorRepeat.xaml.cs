using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuataNo.Views.NewApp
{
    public partial class NewSignManagePage : ContentPage
    {
    }
}
