/*
 * A Xamarin.Forms content view whose XAML is compiled at build time.
 */
namespace QuataNo.Views.NewApp {
	[global::Xamarin.Forms.Xaml.XamlCompilation(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
	public partial class InputView : global::Xamarin.Forms.ContentView {
		public InputView () 
		{
			// Builds the view's elements from that XAML.
			InitializeComponent ();
		}
	}
}
