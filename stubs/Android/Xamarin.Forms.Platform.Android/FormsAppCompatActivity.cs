// Stand-in for Xamarin.Forms.Platform.Android's FormsAppCompatActivity: the activity that hosts a
// Forms application. LoadApplication makes the app current and starts it once OnCreate is done,
// as Android's OnStart does; an app link that reaches the activity goes to the app. The launcher is
// the screen that shows its pages.
using System;
using System.Threading;
using Android.App;
using Android.Content;
using Android.OS;

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        /// <summary>A VIEW intent with a URI (an app link) is handed to Application.OnAppLinkRequestReceived.</summary>
        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);
            if (intent.Action == Intent.ActionView && intent.Data != null)
            {
                Application.Current?.SendOnAppLinkRequestReceived(new Uri(intent.Data.ToString()));
            }
        }

        protected void LoadApplication(Application application)
        {
            if (application == null)
            {
                throw new ArgumentNullException(nameof(application));
            }
            Application.SetCurrentApplication(application);
            var main = SynchronizationContext.Current;
            if (main != null)
            {
                main.Post(_ => application.SendStart(), null);
            }
            else
            {
                application.SendStart();
            }
        }
    }
}
