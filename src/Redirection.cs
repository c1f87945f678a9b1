/*
 * Launcher splash activity that, 3 seconds after showing the splash layout, opens a non-cancelable
 * spinner and applies a locale. It then starts a background task that reads first-run and
 * signed-in state from the settings store and opens the introduction, main or login screen. The
 * spinner lives in a static field that the activity and the nested task share, so
 * showDialogForWaiting must run before the task finishes. Starting the next screen pauses this
 * activity, and OnPause finishes it. A signing-certificate hash is also logged at startup.
 */
using System;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Calnevel.Activities;
using Calnevel.SqliteControllers;
using Java.Security;
using Android.Net;
using Android.Util;
namespace Calnevel
{
    [Activity(Label = "Calnevel", MainLauncher = true, Icon = "@drawable/Icon",Theme="@android:style/Theme.Translucent.NoTitleBar")]
    class Redirection : Activity
    {
        /// <summary>
        /// Assigned only inside the delayed callback in OnCreate, so IsOnline works only after that
        /// callback has run.
        /// </summary>
        ConnectivityManager connectivityManager;
        Context context;
        /// <summary>
        /// Static so that WaitingProcess can dismiss it; each call to showDialogForWaiting replaces
        /// the previous dialog.
        /// </summary>
        static ProgressDialog progress;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Android requires window features to be requested before SetContentView.
            RequestWindowFeature(WindowFeatures.NoTitle);

            SetContentView(Resource.Layout.Splash);
            // Everything below runs on the UI thread after 3000 ms, so connectivityManager stays
            // null until then and IsOnline must not be called earlier. Nothing runs when the splash
            // was left (and so finished) before then.
            new Handler().PostDelayed(()=> { 
                if (IsFinishing) return;
                connectivityManager = (ConnectivityManager)GetSystemService(Context.ConnectivityService);
              
                // The spinner's text is read before setDefaultLang runs, so it uses the language
                // in effect before the locale change.
                showDialogForWaiting( this);
                setDefaultLang();
            
                // The activity is passed as the task's only parameter and later serves as the
                // Context for starting the next screen.
                new WaitingProcess().Execute(this); 
            }, 3000);
            // Runs at once, before the delayed callback; the returned hash is discarded, so its
            // only effect is the log entry.
            getHashCode();
        }
        private void setDefaultLang()
        {
            sqlite_settingsController setting = new sqlite_settingsController();
            // On first run, or when nobody is signed in, there is no stored user's language, so the
            // device's current language is applied instead of a saved one.
            if (setting.isFirstTime() || setting.GetIDLoggedIn() == 0)
            {
                // Only the device default's language code is kept, so any country part of the
                // locale is dropped.
                Java.Util.Locale locale = new Java.Util.Locale(Java.Util.Locale.Default.Language);
                Java.Util.Locale.Default = locale;
                 Android.Content.Res.Configuration configuration = new Android.Content.Res.Configuration();
                configuration.Locale = locale;
                // The new configuration carries only the locale, which is applied to this
                // activity's Resources.
                Resources.UpdateConfiguration(configuration, Resources.DisplayMetrics);
            }
            else
            {
                // Reads the settings row of the signed-in user id and uses its LANG value as the
                // language code.
                string lang = setting.GetSettingsById(setting.GetIDLoggedIn()).LANG;
                Java.Util.Locale locale = new Java.Util.Locale(lang);
                Java.Util.Locale.Default = locale;
                Android.Content.Res.Configuration configuration = new Android.Content.Res.Configuration();
                configuration.Locale = locale;
                Resources.UpdateConfiguration(configuration, Resources.DisplayMetrics);
                Log.Info("language:", lang );
            }
        }
        public void showDialogForWaiting(Context context)
        {
            progress = new ProgressDialog(context);
            progress.Indeterminate = true;
            progress.SetProgressStyle(ProgressDialogStyle.Spinner);
            progress.SetMessage(GetString(Resource.String.loading));
            // With cancel disabled, only the Dismiss call in OnPostExecute closes this dialog.
            progress.SetCancelable(false);
            progress.Show();
        }
       

        protected override void OnPause()
        {
            base.OnPause();
            // Finishing on every pause removes the splash once the next screen starts, and it
            // makes the IsFinishing check in the delayed callback skip the remaining work.
            Finish();
        }
        public string getHashCode()
        {
            try
            {
                PackageInfo info = PackageManager.GetPackageInfo("com.calnevel.diabete", PackageInfoFlags.Signatures);
                // The loop returns on its first pass, so only the first signature is hashed; with
                // no signatures the method falls through to the empty result.
                foreach (Android.Content.PM.Signature signature in info.Signatures) {
                    MessageDigest md = MessageDigest.GetInstance("SHA");
                    md.Update(signature.ToByteArray());
                    // Default Base64 flags add line wrapping, so the logged string ends with a
                    // newline.
                    string keyHash = Base64.EncodeToString(md.Digest(), Base64Flags.Default);
                    
                    Log.Info("KeyHash:", keyHash);
                    return keyHash;
                }
            }
            catch (PackageManager.NameNotFoundException e)
            {
            }
            catch (NoSuchAlgorithmException e)
            {
            }
            // Also reached when the package is not found or the digest algorithm is missing,
            // because both exceptions are swallowed.
            return "";
        }
        public bool IsOnline()
        {
            // A missing or disconnected active network counts as offline; a true result leaves
            // Variables.isOnline unchanged.
            NetworkInfo nInfo = connectivityManager.ActiveNetworkInfo;
            if ( nInfo != null && nInfo.IsConnected)
            {
                
                return true;
            }
            else
            {
                Variables.isOnline = false;
                AlertDialog.Builder builder = new AlertDialog.Builder(this);
                builder.SetTitle("Calnevel");
                builder.SetIcon(Resource.Drawable.error);
                builder.SetMessage("Không thể kết nối tới máy chủ!");
                // The handler is empty, so the button only closes the alert.
                builder.SetPositiveButton("Ok", (s, sv)=> { 
                });
                AlertDialog dialog = builder.Create();
                dialog.Show();
                return false;
            }

        }

        class WaitingProcess : AsyncTask
        {
            sqlite_settingsController setting;
            bool FIRST_TIME;
            bool LOGGED_IN;
           
            Context context;
            /// <summary>
            /// Reads settings off the UI thread; the flags it sets are read afterwards in
            /// OnPostExecute on the UI thread.
            /// </summary>
            protected override Java.Lang.Object DoInBackground(params Java.Lang.Object[] @params)
            {
                FIRST_TIME = false;
                LOGGED_IN = true ;
                context = (Context)@params[0];
                setting = new sqlite_settingsController();
                FIRST_TIME = setting.isFirstTime();
                LOGGED_IN = setting.GetIDLoggedIn() != 0;
                return null;
            }

            protected override void OnPostExecute(Java.Lang.Object result)
            {
                base.OnPostExecute(result);
                progress.Dismiss();
                // First run wins over login state: it opens the introduction even when a user id
                // is stored. Otherwise a nonzero id opens MainActivity and an id of 0 opens
                // LoginActivity.
                if (FIRST_TIME)
                {
                    context.StartActivity(typeof(IntroductionActivity));
                }
                else
                {
                    if (LOGGED_IN)                  
                    {
                        context.StartActivity(typeof(MainActivity));
                    }
                    else
                    {
                        context.StartActivity(typeof(LoginActivity));
                    }
                }

            }

        }
    }
}
