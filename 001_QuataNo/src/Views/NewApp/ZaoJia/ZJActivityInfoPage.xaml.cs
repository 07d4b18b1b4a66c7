/*
 * Shows the activity records of one BidNode in a Syncfusion list and sends each record to image
 * viewing, image upload or section pages. The constructor fills the list synchronously, and
 * OnAppearing fetches it again each time the page shows, so coming back from a pushed page reloads
 * the data. The record last tapped or picked by a button is kept in tappedItemData across reloads
 * and matched into the fresh list by Id so its images can be refreshed. Button handlers find
 * records by Number from the button's CommandParameter and show popupLayout as a busy overlay
 * while they navigate.
 */
using QuataNo.Models.DataModel;
using QuataNo.Services;
using QuataNo.Services.Http;
using Syncfusion.ListView.XForms;
using Syncfusion.XForms.PopupLayout;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Syncfusion.XForms.Buttons;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuataNo.Views.NewApp.ZaoJia
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ZJActivityInfoPage : ContentPage
    {
        private BidNode node;

        private ObservableCollection<ActivityNode> _qdList;
        private ProjResult<ActivityNode> _activityNode;

        /// <summary>
        /// The record last tapped or picked by the check or upload button; it outlives list reloads
        /// and drives the image refresh in OnAppearing.
        /// </summary>
        private ActivityNode tappedItemData;
        private SfButton upbtn;
        private SfButton checkbtn;
        private SfButton commentbtn;
        private readonly IToast _itoast = DependencyService.Get<IToast>();
        private readonly CertUserHttpService _cuhServ = new CertUserHttpService();

        public ZJActivityInfoPage()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Loads the list with the blocking GetQDList call, so the page is not built until that
        /// request returns; the BindingContext is the BidNode itself, not the list.
        /// </summary>
        public ZJActivityInfoPage(BidNode node)
        {
            InitializeComponent();
            this.node = node;
            BindingContext = this.node;
            _activityNode = _cuhServ.GetQDList(node.Id);
            _qdList = _activityNode.data;
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            Device.BeginInvokeOnMainThread(() =>
            {
                popupLayout.IsOpen = true;
            });

            // Replacing _qdList leaves the old record objects stale, so the tapped record is
            // looked up again by Id; if its Id is gone from the new list, the old object is kept.
            _activityNode = await _cuhServ.GetQDListAsync(node.Id);
            _qdList = _activityNode.data;
            if (tappedItemData != null)
            {
                tappedItemData = _qdList.FirstOrDefault(x => x.Id == tappedItemData.Id) ?? tappedItemData;
            }

            if (tappedItemData != null)
            {
                var result = await _cuhServ.GetQDImgList(tappedItemData.Id.ToString());
                // If no images come back, the record keeps whatever ImgList, ImgCount and
                // BtnIsVisible it already had.
                if (result.data.Count > 0)
                {
                    tappedItemData.ImgList = result;
                    tappedItemData.ImgCount = result.data.Count;
                    tappedItemData.BtnIsVisible = true;
                }
            }

            // ItemsSource is set only after the image fetch, so the list first shows the record
            // with its refreshed image data.
            projListView.ItemsSource = _qdList;
            Device.BeginInvokeOnMainThread(() =>
            {
                popupLayout.IsOpen = false;
            });
        }

        async void OnBackButtonClicked(object sender, EventArgs e)
        {
            await Navigation.PopAsync();
        }

        async void projListView_ItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {
            // LoadMore rows carry no ActivityNode and are skipped; each tap on a record flips its
            // IsVisible flag.
            if (e.ItemType != ItemType.LoadMore)
            {
                tappedItemData = e.ItemData as ActivityNode;
                tappedItemData.IsVisible = !tappedItemData.IsVisible;
                // Images are fetched on every tap of a record with BtnIsVisible set, both when
                // IsVisible turns on and when it turns off.
                if (tappedItemData.BtnIsVisible)
                {
                    var result = await _cuhServ.GetQDImgList(tappedItemData.Id.ToString());
                    tappedItemData.ImgList = result;
                    tappedItemData.ImgCount = result?.data.Count ?? 0;
                }
            }
        }

        //文档抽检
        async void OnCheckBtnClicked(object sender, EventArgs e)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                popupLayout.IsOpen = true;
            });

            checkbtn = sender as SfButton;
            // The button stays disabled until PushAsync completes, so a second tap cannot push the
            // same page twice.
            checkbtn.IsEnabled = false;
            string number = (string)checkbtn.CommandParameter;
            // FirstOrDefault takes the first record whose Number matches, or null when none does.
            tappedItemData = _qdList.Where(x => x.Number == number).FirstOrDefault();

            await Navigation.PushAsync(new ZJShowAllPicPage(tappedItemData, tappedItemData.ImgList));
            checkbtn.IsEnabled = true;
            Device.BeginInvokeOnMainThread(() =>
            {
                popupLayout.IsOpen = false;
            });
        }
        //文档上传
        async void OnUpLoadBtnClicked(object sender, EventArgs e)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                popupLayout.IsOpen = true;
            });

            upbtn = sender as SfButton;
            upbtn.IsEnabled = false;
            string number = (string)upbtn.CommandParameter;
            tappedItemData = _qdList.Where(x => x.Number == number).FirstOrDefault();

            await Navigation.PushAsync(new UpLoadPicPage(tappedItemData));
            upbtn.IsEnabled = true;
            Device.BeginInvokeOnMainThread(() =>
            {
                popupLayout.IsOpen = false;
            });
        }

        async void OnSectionBtnClicked(object sender, EventArgs e)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                popupLayout.IsOpen = true;
            });

            // This handler also uses the upbtn field, and the record it finds is not stored in
            // tappedItemData, so OnAppearing will not refresh that record's images.
            upbtn = sender as SfButton;
            upbtn.IsEnabled = false;
            string number = (string)upbtn.CommandParameter;
            var result = _qdList.Where(x => x.Number == number).FirstOrDefault();

            await Navigation.PushAsync(new ZJBidSectionPage(result));
            upbtn.IsEnabled = true;
            Device.BeginInvokeOnMainThread(() =>
            {
                popupLayout.IsOpen = false;
            });
        }

        void OnCommentBtnClicked(object sender, EventArgs e)
        {
            // This handler only opens CommentLayout; nothing in this page closes it.
            CommentLayout.IsOpen = true;
        }
    }
}
