// Stand-in for Syncfusion's SfPullToRefresh: its PullableContent under a refresh row; tapping the
// row (the launcher's pull) sets IsRefreshing and runs RefreshCommand.
using System.Windows.Input;
using Syncfusion.StandIn;
using Xamarin.Forms;

namespace Syncfusion.SfPullToRefresh.XForms
{
    public enum TransitionType { SlideOnTop, Push }

    public class SfPullToRefresh : ContentView
    {
        public static readonly BindableProperty PullableContentProperty = Bp.Create<SfPullToRefresh, View>(nameof(PullableContent), null, p => p.Show());
        public static readonly BindableProperty IsRefreshingProperty = Bp.Create<SfPullToRefresh, bool>(nameof(IsRefreshing), false, p => p.ShowState(), BindingMode.TwoWay);
        public static readonly BindableProperty RefreshCommandProperty = Bp.Create<SfPullToRefresh, ICommand>(nameof(RefreshCommand));
        /// <summary>
        /// Only stored: a tap on the state row starts a refresh here, while in Syncfusion the
        /// content must be pulled this far first.
        /// </summary>
        public static readonly BindableProperty PullingThresholdProperty = Bp.Create<SfPullToRefresh, double>(nameof(PullingThreshold), 200d);
        /// <summary>
        /// Only stored, like the other Progress and RefreshContent values and TransitionMode:
        /// Syncfusion uses them to size, colour and move its progress indicator. This stub draws no
        /// such indicator.
        /// </summary>
        public static readonly BindableProperty ProgressStrokeWidthProperty = Bp.Create<SfPullToRefresh, double>(nameof(ProgressStrokeWidth), 3d);
        public static readonly BindableProperty ProgressStrokeColorProperty = Bp.Create<SfPullToRefresh, Color>(nameof(ProgressStrokeColor), Color.Default);
        public static readonly BindableProperty ProgressBackgroundColorProperty = Bp.Create<SfPullToRefresh, Color>(nameof(ProgressBackgroundColor), Color.Default);
        public static readonly BindableProperty RefreshContentWidthProperty = Bp.Create<SfPullToRefresh, double>(nameof(RefreshContentWidth), 48d);
        public static readonly BindableProperty RefreshContentHeightProperty = Bp.Create<SfPullToRefresh, double>(nameof(RefreshContentHeight), 48d);
        public static readonly BindableProperty TransitionModeProperty = Bp.Create<SfPullToRefresh, TransitionType>(nameof(TransitionMode));

        readonly Label state = new Label();

        public SfPullToRefresh()
        {
            ShowState();
            Show();
        }

        public View PullableContent { get => (View)GetValue(PullableContentProperty); set => SetValue(PullableContentProperty, value); }
        public bool IsRefreshing { get => (bool)GetValue(IsRefreshingProperty); set => SetValue(IsRefreshingProperty, value); }
        public ICommand RefreshCommand { get => (ICommand)GetValue(RefreshCommandProperty); set => SetValue(RefreshCommandProperty, value); }
        public double PullingThreshold { get => (double)GetValue(PullingThresholdProperty); set => SetValue(PullingThresholdProperty, value); }
        public double ProgressStrokeWidth { get => (double)GetValue(ProgressStrokeWidthProperty); set => SetValue(ProgressStrokeWidthProperty, value); }
        public Color ProgressStrokeColor { get => (Color)GetValue(ProgressStrokeColorProperty); set => SetValue(ProgressStrokeColorProperty, value); }
        public Color ProgressBackgroundColor { get => (Color)GetValue(ProgressBackgroundColorProperty); set => SetValue(ProgressBackgroundColorProperty, value); }
        public double RefreshContentWidth { get => (double)GetValue(RefreshContentWidthProperty); set => SetValue(RefreshContentWidthProperty, value); }
        public double RefreshContentHeight { get => (double)GetValue(RefreshContentHeightProperty); set => SetValue(RefreshContentHeightProperty, value); }
        public TransitionType TransitionMode { get => (TransitionType)GetValue(TransitionModeProperty); set => SetValue(TransitionModeProperty, value); }

        void Show()
        {
            var layout = new StackLayout { Children = { new TapView(state, Pull) } };
            if (PullableContent != null)
                layout.Children.Add(PullableContent);
            Content = layout;
        }

        /// <summary>
        /// A text line stands in for the progress indicator that Syncfusion shows while pulling and
        /// refreshing.
        /// </summary>
        void ShowState() => state.Text = IsRefreshing ? "正在刷新…" : "下拉刷新";

        void Pull()
        {
            if (IsRefreshing)
                return;
            IsRefreshing = true;
            if (RefreshCommand?.CanExecute(null) == true)
                RefreshCommand.Execute(null);
        }
    }
}
