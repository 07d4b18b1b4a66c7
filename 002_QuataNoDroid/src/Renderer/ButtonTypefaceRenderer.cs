/*
 * Applies custom fonts from the app's assets to every Xamarin.Forms Button, and holds FontUtils,
 * which LabelTypefaceRenderer also calls. FontUtils treats FontFamily as a path inside the assets
 * folder and leaves the typeface unchanged when it is null, empty or fails to load.
 */
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using QuataNo.Droid.Renderer;
using System.ComponentModel;
using Android.Widget;
using Android.Graphics;
using Android.App;
using Android.Util;

[assembly: ExportRenderer(typeof(Xamarin.Forms.Button), typeof(ButtonTypefaceRenderer))]

namespace QuataNo.Droid.Renderer
{
    public class ButtonTypefaceRenderer : ButtonRenderer
    {
        public ButtonTypefaceRenderer(Android.Content.Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Button> e)
        {
            base.OnElementChanged(e);

            FontUtils.ApplyTypeface(Control, Element.FontFamily);
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            // This runs for any property change, not only FontFamily, so the font file is reloaded
            // from assets each time.
            FontUtils.ApplyTypeface(Control, Element.FontFamily);
        }
    }

    internal class FontUtils
    {
        public static void ApplyTypeface(TextView view, string fontFamily)
        {
            if (!string.IsNullOrEmpty(fontFamily))
            {
                Typeface font = null;
                try
                {
                    // Typeface.CreateFromAsset fails on a missing or invalid file. The error is
                    // logged and font stays null.
                    font = Typeface.CreateFromAsset(Android.App.Application.Context.ApplicationContext.Assets, fontFamily);
                }
                catch (System.Exception ex)
                {
                    Android.Util.Log.Error("QuataNo_Font", $"Could not load font {fontFamily}: {ex}");
                }

                if (font != null)
                {
                    view.Typeface = font;
                }
            }
        }
    }
}
