// Stand-in for Xamarin.Forms.Platform.Android's FormsAppCompatActivity: the activity that hosts a
// Forms application. LoadApplication makes the app current and starts it once OnCreate is done,
// as Android's OnStart does; the launcher is the screen that shows its pages.
using System;
using System.Threading;
using Android.App;
using Android.OS;

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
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
