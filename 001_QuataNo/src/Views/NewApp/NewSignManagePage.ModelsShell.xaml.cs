using QuataNo.Common;
using QuataNo.Models;
using QuataNo.Services;
using QuataNo.View;
using Newtonsoft.Json;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuataNo.Views.NewApp
{
    public partial class NewSignManagePage : ContentPage
    {
    }
}
