/*
 * Sets the status bar color for the current activity and is registered with DependencyService as
 * the IStatusBarPlatformSpecific implementation. SetStatusBarColor hands the color to
 * StatusBarUtil, then computes its brightness and calls SetDarkMode for bright colors or
 * SetLightMode otherwise. Each mode passes a flag to the two icon helpers. On API level M (23) and
 * later, each mode also overwrites the decor view's SystemUiVisibility with a single flag.
 */
using System;
using System.Reflection;
using Android.App;
using Android.OS;
using Android.Views;
using Plugin.CurrentActivity;
using Xamarin.Forms;

using Jaeger;
using QuataNo.Renderers;

[assembly: Dependency(typeof(QuataNo.Droid.Renderer.Statusbar))]
namespace QuataNo.Droid.Renderer
{
    public class Statusbar : IStatusBarPlatformSpecific
    {
        public Statusbar()
        {
        }
        /// <summary>
        /// Color.ToHex() yields #AARRGGBB, and swapping # for 0x before parsing in base 16 gives an
        /// Android ARGB int. For example, opaque white #FFFFFFFF becomes 0xFFFFFFFF, which
        /// Convert.ToInt32 returns as -1.
        /// </summary>
        public void SetStatusBarColor(Color color)
        {
            // 沉浸状态栏
            StatusBarUtil.SetColorNoTranslucent(CrossCurrentActivity.Current.Activity, System.Convert.ToInt32(color.ToHex().Replace("#", "0x"), 16));

            // This is luma with the BT.601 weights on 0–1 channels, scaled to 0–255 and truncated:
            // white gives 255, pure red gives 76, and gray at 0.75 gives 191, which falls below
            // the 192 cut-off.
            int value = (int)((color.R * 0.299 + color.G * 0.587 + color.B * 0.114) * 255);
            if (value >= 192)
            {
                SetDarkMode(CrossCurrentActivity.Current.Activity);
            }
            else
            {
                SetLightMode(CrossCurrentActivity.Current.Activity);
            }
        }

        /// <summary>
        /// 设置状态栏文字及图标为深色
        /// </summary>
        /// <param name="activity"></param>
        private static void SetLightMode(Activity activity)
        {
            //设置状态栏文字颜色及图标为深色
            SetMIUIStatusBarDarkIcon(activity, true);
            //设置状态栏字体为深色
            SetMeizuStatusBarDarkIcon(activity, true);
            if (Build.VERSION.SdkInt >= BuildVersionCodes.M)
            {
                SystemUiFlags uiFlags = SystemUiFlags.LightStatusBar;
                // The assignment replaces every previous SystemUiVisibility flag, not just the
                // status bar bit.
                activity.Window.DecorView.SystemUiVisibility = (StatusBarVisibility)uiFlags;
            }
        }

        /// <summary>
        ///  将状态栏设置成黑色
        /// </summary>
        /// <param name="activity"></param>
        private static void SetDarkMode(Activity activity)
        {
            //设置状态栏文字颜色及图标为白色
            SetMIUIStatusBarDarkIcon(activity, false);
            //设置状态栏字体为白色
            SetMeizuStatusBarDarkIcon(activity, false);
            if (Build.VERSION.SdkInt >= BuildVersionCodes.M)
            {
                SystemUiFlags uiFlags = SystemUiFlags.LayoutFullscreen;
                // Here the only flag left is LayoutFullscreen, so a LightStatusBar flag set
                // earlier by SetLightMode is cleared.
                activity.Window.DecorView.SystemUiVisibility = (StatusBarVisibility)uiFlags;
            }
        }


        /// <summary>
        /// set MIUI status bar dark icon
        /// </summary>
        /// <param name="activity"></param>
        /// <param name="darkIcon"></param>
        private static void SetMIUIStatusBarDarkIcon(Activity activity, bool darkIcon)
        {
        }


        /// <summary>
        /// set Meizu status bar dark icon
        /// </summary>
        /// <param name="activity"></param>
        /// <param name="darkIcon"></param>
        private static void SetMeizuStatusBarDarkIcon(Activity activity, bool darkIcon)
        {

            try
            {
                WindowManagerLayoutParams lp = activity.Window.Attributes;
                Type instance = lp.GetType();

                // Fields are looked up by name through reflection on the attributes' type. A
                // missing field or a failed conversion throws, and the empty catch leaves the
                // window as it was.
                FieldInfo darkFlag = instance.GetField("MEIZU_FLAG_DARK_STATUS_BAR_ICON", BindingFlags.Public | BindingFlags.NonPublic);
                FieldInfo meizuFlags = instance.GetField("meizuFlags", BindingFlags.Public | BindingFlags.NonPublic);

                int bit = Convert.ToInt32(darkFlag.GetValue(null));
                int value = Convert.ToInt32(meizuFlags.GetValue(lp));
                if (darkIcon)
                {
                    // Setting or clearing one bit keeps the others: value 0x1 with bit 0x200
                    // becomes 0x201, and clearing that bit from 0x201 gives 0x1 again.
                    value |= bit;
                }
                else
                {
                    value &= ~bit;
                }
                meizuFlags.SetValue(lp, value);
                activity.Window.Attributes = lp;
            }
            catch (Exception)
            {
            }

        }
    }
}
