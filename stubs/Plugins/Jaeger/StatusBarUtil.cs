// Stand-in for Jaeger's StatusBarUtil (com.jaeger.library): colours the activity's status bar.
using Android.App;

namespace Jaeger
{
    public static class StatusBarUtil
    {
        public static void SetColorNoTranslucent(Activity activity, int color)
        {
            activity.Window.StatusBarColor = color;
        }
    }
}
