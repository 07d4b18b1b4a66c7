// Stand-in for Syncfusion's SfLinearProgressBar: shows its Progress (0 to 100) as a percentage.
using Syncfusion.StandIn;
using Xamarin.Forms;

namespace Syncfusion.XForms.ProgressBar
{
    public class SfLinearProgressBar : ContentView
    {
        public static readonly BindableProperty ProgressProperty = Bp.Create<SfLinearProgressBar, double>(nameof(Progress), 0d, p => p.Show());

        readonly Label label = new Label();

        public SfLinearProgressBar()
        {
            Content = label;
            Show();
        }

        public double Progress { get => (double)GetValue(ProgressProperty); set => SetValue(ProgressProperty, value); }

        /// <summary>
        /// Draws text, so 42.6 shows as 43%, where Syncfusion draws a bar.
        /// </summary>
        void Show() => label.Text = $"{Progress:0}%";
    }
}
