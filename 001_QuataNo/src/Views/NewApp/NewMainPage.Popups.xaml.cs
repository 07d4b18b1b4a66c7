/*
 * Builds the pieces of the main page that open other pages or fill a PIN popup. OpenChat chooses a
 * page for a chat message and pushes it onto the navigation stack. The three Load methods each
 * build a fresh view for the popup: a spinning busy indicator, a header showing the certificate's
 * company name above a PIN prompt, and a PinView whose Finished event is handled by
 * PinInputFinish.
 */
using QuataNo.Models.BidOpenModel;
using QuataNo.Views.BidOpen;
using QuataNo.Views.BidOpen.DLBJ;
using Xamarin.Forms;

namespace QuataNo.Views.NewApp
{
    public partial class NewMainPage : ContentPage
    {
        /// <summary>
        /// A message that matches neither test opens no page.
        /// </summary>
        async void OpenChat(Messages msg)
        {
            // This text test runs before the type test, so a reply message of any type opens the
            // defence-reply page. A null MessageText is treated as not matching.
            if (msg.MessageText?.Contains("答辩") == true)
            {
                await Navigation.PushAsync(new EvaluationReply(msg));
            }
            else if (msg?.MessageType == (int)MessageType.多轮报价)
            {
                // With a Bguid the message goes to BidSelectedPage; without one it goes to
                // DLBJTestPage.
                if (msg?.Bguid != null)//多轮议价
                    await Navigation.PushAsync(new BidSelectedPage(msg));
                else
                    await Navigation.PushAsync(new DLBJTestPage(msg));
            }
        }

        object LoadBusyIndicatorTemplate()
        {
            // The indicator is created running and visible, and its BindingContext is popupLayout,
            // so any bindings on it resolve against that object.
            var indicatorView = new ActivityIndicator
            {
                StyleId = "indicatorView",
                WidthRequest = 40d,
                HeightRequest = 40d,
                VerticalOptions = LayoutOptions.Center,
                Color = Color.FromHex("#567CD7"),
                BindingContext = popupLayout,
                IsRunning = true,
                IsVisible = true
            };
            return indicatorView;
        }

        object LoadPinHeaderTemplate()
        {
            var corpLabel = new Label
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                LineBreakMode = LineBreakMode.TailTruncation,
                Margin = new Thickness(0, 5, 0, 0),
                FontAttributes = FontAttributes.Bold,
                FontSize = 18,
                TextColor = Color.FromHex("#003333")
            };
            // The CorpName value from the binding context fills {0}, so a name such as "Acme"
            // appears inside the sentence; tail truncation keeps a long name on one line.
            corpLabel.SetBinding(Label.TextProperty, new Binding("CorpName", stringFormat: "当前使用 {0} 证书进行授权"));

            var layout = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Children =
                {
                    corpLabel,
                    new Label
                    {
                        Text = "请输入PIN码",
                        Margin = new Thickness(20, 0, 0, 0),
                        HorizontalOptions = LayoutOptions.StartAndExpand,
                        FontAttributes = FontAttributes.Bold,
                        FontSize = 16
                    }
                }
            };
            return layout;
        }

        object LoadPinContentTemplate()
        {
            var pinView = new PinView();
            // Each call creates a new PinView and subscribes PinInputFinish, so completed PIN
            // entry is handled by this page.
            pinView.Finished += PinInputFinish;
            return pinView;
        }
    }
}
