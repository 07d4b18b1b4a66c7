/*
 * Shows the first message of three categories (person, decrypt, system) for the logged-in user,
 * and opens a detail page for each category. The constructor fills every label with a placeholder.
 * Each time the page appears, it re-enables the buttons and sends three one-item queries one after
 * another. A label is overwritten only when its query returns an item. Each button disables all
 * three buttons before pushing its detail page, and the next OnAppearing enables them again.
 */
using QuataNo.Models.BidOpenModel;
using QuataNo.Models.Entity;
using QuataNo.Services;
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuataNo.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MessagePage : ContentPage
    {
        /// <summary>
        /// Captured once in the constructor and not re-read when the page reappears.
        /// </summary>
        private LoginEntity _lgNtt;
        BidOpenService _service = new BidOpenService();
        public MessagePage()
        {
            InitializeComponent();
            _lgNtt = App.Instance.LoginNtt;
            // These placeholders remain whenever a query returns no result or an empty list.
            userMessage.Text = "暂无任何消息";
            systemMessage.Text = "暂无任何消息";
            decryptMessage.Text = "暂无任何消息";
        }

        protected override async void OnAppearing() {
            base.OnAppearing();
            // Undoes the disabling done by the click handlers, because returning from MsgDetail
            // raises OnAppearing again.
            IsBtnEnable(true);
            string queryUserGuid = _lgNtt.AppUserKey;
            //如果是企业账号增加UserGuid查询
            if (!string.IsNullOrEmpty(_lgNtt.UserGuid))
            {
                // Both keys are queried together as a comma-separated list, for example AppUserKey
                // "a" and UserGuid "b" give "a,b".
                queryUserGuid = queryUserGuid + "," + _lgNtt.UserGuid;
            }
            // PageIndex 1 with PageSize 1 asks for only the first item of the category.
            var result = await _service.GetUserMessageAsync(new MessageInputPage()
            {
                UserGuid = queryUserGuid,
                MessageType = (int)MessageType.Person,
                PageIndex = 1,
                PageSize = 1
            });
            // On a null result the label keeps its current text, which may come from an earlier
            // appearance.
            if (result.result != null)
            {
                var message1 = result.result.list.FirstOrDefault();
                if (message1 != null)
                {
                    userMessage.Text = message1.Text;
                }
            }
            var result1 = await _service.GetUserMessageAsync(new MessageInputPage()
            {
                UserGuid = queryUserGuid,
                MessageType = (int)MessageType.Decrypt,
                PageIndex = 1,
                PageSize = 1
            });
            if (result1.result != null)
            {
                var message1 = result1.result.list.FirstOrDefault();
                if (message1 != null)
                {
                    decryptMessage.Text = message1.Text;
                }
            }
            var result2 = await _service.GetUserMessageAsync(new MessageInputPage()
            {
                UserGuid = queryUserGuid,
                MessageType = (int)MessageType.System,
                PageIndex = 1,
                PageSize = 1
            });
            if (result2.result != null)
            {
                var message1 = result2.result.list.FirstOrDefault();
                if (message1 != null)
                {
                    systemMessage.Text = message1.Text;
                }
            }
        }

        private void IsBtnEnable(bool isEnable) {
            userBtn.IsEnabled = isEnable;
            sysBtn.IsEnabled = isEnable;
            decryptBtn.IsEnabled = isEnable;
        }

        private async void user_Clicked(object sender, EventArgs e)
        {
            // Disabling first stops further taps from pushing another detail page while this push
            // is still pending.
            IsBtnEnable(false);
            await Navigation.PushAsync(new MsgDetail((int)MessageType.Person));
        }

        private async void system_Clicked(object sender, EventArgs e)
        {
            IsBtnEnable(false);
            await Navigation.PushAsync(new MsgDetail((int)MessageType.System));
        }

        private async void decrypt_Clicked(object sender, EventArgs e)
        {
            IsBtnEnable(false);
            await Navigation.PushAsync(new MsgDetail((int)MessageType.Decrypt));
        }
    }
}
