/*
 * Contract that lets each platform set the status bar to a given color.
 */
using Xamarin.Forms;
namespace QuataNo.Renderers
{
    public interface IStatusBarPlatformSpecific
    {
        void SetStatusBarColor(Color color);
    }
}
