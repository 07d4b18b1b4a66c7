// Stand-in for Syncfusion's SfRichTextEditor: a plain Editor (the launcher types into it); the
// toolbar and font colours are kept, not drawn.
using Syncfusion.StandIn;
using Xamarin.Forms;

namespace Syncfusion.XForms.RichTextEditor
{
    public class SfRichTextEditor : Editor
    {
        public static readonly BindableProperty PlaceHolderProperty = Editor.PlaceholderProperty;
        public static readonly BindableProperty PlaceHolderFontColorProperty = Editor.PlaceholderColorProperty;
        public static readonly BindableProperty DefaultFontColorProperty = Editor.TextColorProperty;
        public static readonly BindableProperty ShowToolbarProperty = Bp.Create<SfRichTextEditor, bool>(nameof(ShowToolbar), true);

        public string PlaceHolder { get => Placeholder; set => Placeholder = value; }
        public Color PlaceHolderFontColor { get => PlaceholderColor; set => PlaceholderColor = value; }
        public Color DefaultFontColor { get => TextColor; set => TextColor = value; }
        public bool ShowToolbar { get => (bool)GetValue(ShowToolbarProperty); set => SetValue(ShowToolbarProperty, value); }
    }
}
