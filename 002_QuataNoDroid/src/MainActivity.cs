/*
 * Android entry activity. It is the launcher, handles rotation and screen-size changes itself
 * instead of being recreated, and also opens for VIEW intents that match the scheme and host in
 * its filter. OnCreate stores the activity for platform services, then initialises the
 * current-activity plugin and Xamarin.Forms before loading the shared App.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Plugin.CurrentActivity;

namespace QuataNo.Droid
{
    [Activity(Label = "QuataNo", Theme = "@style/MainTheme", MainLauncher = true, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation | ConfigChanges.UiMode | ConfigChanges.ScreenLayout | ConfigChanges.SmallestScreenSize)]
    [IntentFilter(new[] { Intent.ActionView }, Categories = new[] { Intent.CategoryDefault, Intent.CategoryBrowsable }, DataScheme = "flyedtca", DataHost = "flymobileca")]
    public class MainActivity : global::Xamarin.Forms.Platform.Android.FormsAppCompatActivity
    {
        /// <summary>
        /// 当前Activity，供平台服务使用
        /// </summary>
        public static Android.Content.Context ActivityContext;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            ActivityContext = this;
            CrossCurrentActivity.Current.Init(this, savedInstanceState);
            global::Xamarin.Forms.Forms.Init(this, savedInstanceState);
            LoadApplication(new App());
        }
    }
}
