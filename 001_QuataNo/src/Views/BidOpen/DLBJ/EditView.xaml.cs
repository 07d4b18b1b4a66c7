/*
 * Code-behind for a XAML content view compiled ahead of time that only loads its markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace QuataNo.Views.BidOpen.DLBJ
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class EditView : ContentView
	{
		public EditView()
		{
			InitializeComponent();
		}
	}
}
