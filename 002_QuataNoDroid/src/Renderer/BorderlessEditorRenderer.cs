/*
 * Replaces the Android renderer for every Xamarin.Forms Editor so the native text box has no
 * background, no inner padding and vertically centered text.
 */
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(Editor), typeof(QuataNo.Droid.Renderer.BorderlessEditorRenderer))]
namespace QuataNo.Droid.Renderer
{
    public class BorderlessEditorRenderer : EditorRenderer
    {
        public BorderlessEditorRenderer() : base(Android.App.Application.Context)
        {

        }

        protected override void OnElementChanged(ElementChangedEventArgs<Editor> e)
        {
            base.OnElementChanged(e);

            // Control is null until the base has created the native view, and styling is skipped
            // in that case.
            if (Control != null)
            {
                // Clearing the background drops the default EditText underline drawable.
                Control.SetBackground(null);

                Control.Gravity = GravityFlags.CenterVertical;
                Control.SetPadding(0, 0, 0, 0);
            }
        }
    }
}
