/*
 * Shows a list of QDItem images and videos taken from a ProjResult's data. Tapping a video pushes
 * a MediaShowPage for it, and a button opens a web gallery for the node's Id in the system
 * browser. The constructor that takes an ActivityNode also makes that node the page's binding
 * context.
 */
using System;
using Xamarin.Forms;
using Syncfusion.ListView.XForms;
using Syncfusion.XForms.PopupLayout;
using Newtonsoft.Json;
using QuataNo.Services.Http;
using QuataNo.Models.DataModel;
using QuataNo.Services;
using Xamarin.Essentials;

namespace QuataNo.Views.NewApp.ZaoJia
{
    public partial class ZJShowAllPicPage : ContentPage
    {
        /// <summary>
        /// The first constructor replaces this with its argument; the second keeps this fresh
        /// instance, whose Id the web button then uses.
        /// </summary>
        ActivityNode node =new ActivityNode();
        readonly IToast _itoast = DependencyService.Get<IToast>();
        readonly CertUserHttpService _cuhServ = new CertUserHttpService();
        public ZJShowAllPicPage(ActivityNode obj,ProjResult<QDItem> imgList)
        {
            InitializeComponent();

            node = obj;
            BindingContext = node;
            picList.ItemsSource = imgList.data;
        }

        public ZJShowAllPicPage(ProjResult<QDItem> imgList)
        {
            InitializeComponent();

            picList.ItemsSource = imgList.data;
        }

        async void OnBackButtonClicked(object sender, EventArgs e)
        {
            await Navigation.PopAsync();
        }

        async void OnWebBtnClicked(object sender, EventArgs e)
        {
            // The node's Id goes into the qdid query value, so the opened gallery follows the node
            // the page was built with.
            string url = $"http://erp.example/qdgczjdsj/FlyFile/Workstation/GetQDImgs?qdid={node.Id}";
            try
            {
                await Browser.OpenAsync(url, new BrowserLaunchOptions
                {
                    LaunchMode = BrowserLaunchMode.SystemPreferred,
                    TitleMode = BrowserTitleMode.Show,
                    PreferredToolbarColor = System.Drawing.Color.AliceBlue,
                    PreferredControlColor = System.Drawing.Color.Violet
                });
            }
            catch (Exception)
            {

            }
        }

        async void picList_ItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {
            QDItem qd = e.ItemData as QDItem;
            // Only video items navigate; tapping an image leaves the page as it is.
            if (qd.IsVideo)
            {
                await Navigation.PushAsync(new MediaShowPage(qd));
            }
        }
    }
} 
