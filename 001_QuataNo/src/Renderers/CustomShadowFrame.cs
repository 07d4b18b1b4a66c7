/*
 * Frame subclass that adds a bindable integer BorderWidth, default 0, for platform renderers to
 * read; Preserve keeps its members from being stripped by the linker.
 */
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace QuataNo.Renderers
{
    /// <summary>
    /// 可设置边框宽度的 Frame（各平台渲染器按 BorderWidth 画边框）。
    /// </summary>
    [Preserve(AllMembers = true)]
    public class CustomShadowFrame : Frame
    {
        public static readonly BindableProperty BorderWidthProperty = BindableProperty.Create(nameof(BorderWidth), typeof(int), typeof(CustomShadowFrame), 0);

        public int BorderWidth
        {
            get => (int)GetValue(BorderWidthProperty);
            set => SetValue(BorderWidthProperty, value);
        }
    }
}
