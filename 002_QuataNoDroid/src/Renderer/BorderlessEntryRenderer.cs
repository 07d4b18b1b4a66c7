/*
 * Registers a renderer for every Xamarin.Forms Entry that strips the native EditText's background
 * and padding and centers the text vertically, the same way BorderlessEditorRenderer does.
 */
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(Entry), typeof(QuataNo.Droid.Renderer.BorderlessEntryRenderer))]
namespace QuataNo.Droid.Renderer
{
    public class BorderlessEntryRenderer : EntryRenderer
    {
        /// <summary>
        /// Passes Android.App.Application.Context to the base, because the parameterless
        /// constructor receives no context of its own.
        /// </summary>
        public BorderlessEntryRenderer() : base(Android.App.Application.Context)
        {

        }

        protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
        {
            base.OnElementChanged(e);

            if (Control != null)
            {
                Control.SetBackground(null);

                Control.Gravity = GravityFlags.CenterVertical;
                Control.SetPadding(0, 0, 0, 0);
            }
        }
    }
}
