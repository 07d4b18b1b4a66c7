/*
 * Shows a page of user messages of one type. The type-taking constructor stores the message type
 * and opens a loading popup. Each time the page appears, it fetches that type's messages for the
 * logged-in user, binds them to the list, and shows either the list grid or the empty-message
 * view. It then closes the popup. The back button pops the page off the navigation stack.
 */
using System;
using QuataNo.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using QuataNo.Models.BidOpenModel;
using QuataNo.Models.Entity;
using Newtonsoft.Json.Linq;

namespace QuataNo.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MsgDetail : ContentPage
    {

        /// <summary>
        /// Stays 0 when the parameterless constructor is used.
        /// </summary>
        private int _type;

        protected override async void OnAppearing()
        {
            var loginEntity = App.Instance.LoginNtt;
            var AppUserKey = loginEntity.AppUserKey;
            // The user key sent is the app key alone, or "AppUserKey,UserGuid" when a GUID exists.
            if (!string.IsNullOrEmpty(loginEntity.UserGuid))
            {
                AppUserKey += "," + loginEntity.UserGuid;
            }
            // A single first page of up to 1000 messages is requested, so there is no further
            // paging.
            var result = await _service.GetUserMessageAsync(new MessageInputPage()
            {
                UserGuid = AppUserKey,
                MessageType = _type,
                PageIndex = 1,
                PageSize = 1000
            });

            if (result.result != null)
            {
                var jobj = result.result;
                var list = jobj.list;
                listView.ItemsSource = list;
                if (list.Count > 0)
                {
                    InitControl(true);
                }
                else
                {
                    InitControl(false);
                }
            }
            else
            {
                InitControl(false);
            }
            // Runs after every branch, so the popup closes whether or not messages were found.
            popupLayout.IsOpen = false;
        }

        public MsgDetail()
        {
            InitializeComponent();

        }

        public MsgDetail(int type)
        {
          
            InitializeComponent();
            _type = type;

            popupLayout.IsOpen = true;
         
        }


        /// <summary>
        /// Keeps exactly one of the two views visible.
        /// </summary>
        private void InitControl(bool isVisible)
        {
            nomessage.IsVisible = !isVisible;
            gridMessage.IsVisible = isVisible;
        }

        protected async void OnBackButtonClicked(object sender, EventArgs e)
        {
            await Navigation.PopAsync();
        }

        private readonly BidOpenService _service = new BidOpenService();

        private void listView_ItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {
            var message = e.ItemData as MessageInput;
            if (message.Text.Contains("报价"))
            {
                if (message.MessageTitle == "评标公告")
                {
                }
            }
        }
    }
}
