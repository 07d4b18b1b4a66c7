/*
 * Applies a custom font from the app's assets to every Xamarin.Forms Label through
 * FontUtils.ApplyTypeface.
 */
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using QuataNo.Droid.Renderer;
using Android.Widget;
using Android.Graphics;
using Android.App;
using Android.Util;

[assembly: ExportRenderer(typeof(Label), typeof(LabelTypefaceRenderer))]

namespace QuataNo.Droid.Renderer
{
    public class LabelTypefaceRenderer : LabelRenderer
    {
        public LabelTypefaceRenderer(Android.Content.Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Label> e)
        {
            base.OnElementChanged(e);

            // The font is applied only when the element attaches. With no property-change
            // override, a later FontFamily change is not picked up here.
            FontUtils.ApplyTypeface(Control, Element.FontFamily);
        }
    }
}
