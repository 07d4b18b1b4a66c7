/*
 * Builds parts of a page and drives a countdown label. Two factory methods create a control
 * template that puts a title bar with a back button above the page content, and a data template
 * for a spinning activity indicator. OnLoad sets the title, opens the popup, shows the time left
 * until a fixed target time, and starts a one-second timer whose handler refreshes that label
 * every third tick.
 */
using QuataNo.Models.BidOpenModel;
using QuataNo.Models.Entity;
using QuataNo.Renderers;
using Syncfusion.XForms.Buttons;
using System;
using System.Timers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuataNo.Views.BidOpen.DLBJ
{
    public partial class DLBJTestPage : ContentPage
    {
        private async void InitData()
        {
        }

        private object FindResource(string key)
        {
            // Page-level resources take priority over application-level ones. A key found in
            // neither makes the application dictionary's indexer throw.
            if (Resources.TryGetValue(key, out var value))
                return value;
            return Application.Current.Resources[key];
        }

        private ControlTemplate CreateTitleBarTemplate()
        {
            return new ControlTemplate(() =>
            {
                var layout = new StackLayout
                {
                    Spacing = 0,
                    Padding = new Thickness(0),
                    VerticalOptions = LayoutOptions.FillAndExpand
                };

                var titleView = new TitleView();
                // TemplateBinding reads ProjectName from the templated page's binding context, so
                // the title follows whatever context the page is given.
                titleView.SetBinding(TitleView.TitleProperty, new TemplateBinding("BindingContext.ProjectName"));
                titleView.SetValue(VisualElement.BackgroundColorProperty, Color.FromHex("#F6F9FD"));
                titleView.SetValue(TitleView.TextColorProperty, Color.FromHex("#000033"));

                var backButton = new SfButton();
                // These casts throw if the resources hold values of other types.
                backButton.Text = (string)FindResource("left");
                backButton.Style = (Style)FindResource("IconButtonStyle");
                backButton.TextColor = Color.FromHex("#000033");
                backButton.CornerRadius = new Thickness(4);
                backButton.Clicked += OnBackButtonClicked;
                titleView.SetValue(TitleView.LeadingViewProperty, backButton);

                layout.Children.Add(titleView);
                // ContentPresenter marks where the page's own content goes, below the title bar.
                layout.Children.Add(new ContentPresenter());
                return layout;
            });
        }

        private DataTemplate CreateLoadingIndicatorTemplate()
        {
            return new DataTemplate(() =>
            {
                var indicatorView = new ActivityIndicator
                {
                    WidthRequest = 40,
                    HeightRequest = 40,
                    VerticalOptions = LayoutOptions.Center,
                    Color = Color.FromHex("#567CD7")
                };
                // The indicator binds against the popup layout instead of inheriting its context.
                indicatorView.BindingContext = popupLayout;
                indicatorView.IsRunning = true;
                indicatorView.IsVisible = true;
                return indicatorView;
            });
        }

        private Timer countDownTimer;
        private bool timeRunning;
        /// <summary>
        /// Counts the ticks left before the next label refresh. The handler counts it down from 3
        /// and then resets it, so the label changes every three seconds.
        /// </summary>
        private int timeLimit = 3; //计时三秒钟
        private double countDownLength = 343;

        protected async void OnLoad()
        {
            this.titleLabel.Text = "多来宾大厅";
            this.popupLayout.IsOpen = true;
            string lastTime = "2021-10-21 16:45:00";
            DateTime nowTime = DateTime.Now;
            DateTime lastTimeSS = DateTime.Parse(lastTime);
            TimeSpan subtractTime = lastTimeSS.Subtract(nowTime);
            // Only the Minutes and Seconds components are shown, without padding: 1 h 5 min 7 s
            // left gives "5:7".
            this.countDownLabel.Text = subtractTime.Minutes + ":" + subtractTime.Seconds + "分钟";
            countDownTimer = new Timer();
            countDownTimer.Interval = 1000;
            countDownTimer.Elapsed += InstrumentDataPanelTimer_Elapsed;
            countDownTimer.Start();
        }

        /// <summary>
        /// System.Timers raises Elapsed on a thread-pool thread, so this handler changes the shared
        /// fields off the UI thread.
        /// </summary>
        protected void InstrumentDataPanelTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            this.timeLimit--;
            if (this.timeLimit == 0)
            {
                //每次触发定时器时都要先关闭定时器，处理完定时器事务后，再打开定时器。确保上一次定时器事务关闭了，才继续打开。按此方式，就不会造成定时器堆积反应。就不会同时并发。
                this.countDownTimer?.Stop();
                this.countDownLength--;
                this.countDownTimer?.Start();
                var time = DateTime.Now;
                DateTime lastTimeSS = DateTime.Parse("2021-10-21 16:45:00");
                TimeSpan subtractTime = lastTimeSS.Subtract(time);
                // Label changes must run on the main thread, so the update is marshalled there.
                Device.BeginInvokeOnMainThread(() =>
                {
                    // Days and hours are folded into minutes: 1 day 2 h 5 min 7 s gives
                    // 1440+120+5, which shows as "1565:7".
                    this.countDownLabel.Text = (subtractTime.Minutes + subtractTime.Hours * 60 + subtractTime.Days * 24 * 60) + ":" + subtractTime.Seconds + "分钟";
                });
                this.timeLimit = 3;
            }
        }
    }
}
