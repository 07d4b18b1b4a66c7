using Syncfusion.SfRichTextEditor.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using RoundButton = Xamarin.Forms.Button;

namespace QuataNo.Themes
{
    [Preserve(AllMembers = true)]
    public partial class Style : ResourceDictionary
    {
    }
}
