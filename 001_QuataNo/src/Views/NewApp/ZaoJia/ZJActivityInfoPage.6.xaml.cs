using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuataNo.Views.NewApp.ZaoJia
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ZJActivityInfoPage : ContentPage
    {
        /// <summary>
        /// Factory template builds a fresh CommentView for each list entry.
        /// </summary>
        private readonly DataTemplate commentTemplate = new DataTemplate(() => new CommentView());

        public ZJActivityInfoPage()
        {
            // Loads the XAML; named elements exist only after this call.
            InitializeComponent();
        }
    }
}
