/*
 * Signs a user in. The button first checks the two fields for emptiness, then a background task
 * asks LoginController for the full user data with the typed name and password. On success the
 * task stores the user on the phone through CurrentAccount.SignIn, opens MainActivity and finishes
 * this screen, so Back does not return to the login. On failure it shows a toast.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Calnevel.Controller;
using Calnevel.Helpers;

namespace Calnevel.Activities
{
    [Activity(Label = "@string/login_button")]
    public class LoginActivity : Activity
    {
        EditText txtUsername, txtPassword;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.Login);

            txtUsername = FindViewById<EditText>(Resource.Id.login_username);
            txtPassword = FindViewById<EditText>(Resource.Id.login_password);
            FindViewById<Button>(Resource.Id.login_btnLogin).Click += btnLogin_Click;
            FindViewById<Button>(Resource.Id.login_Register).Click += (s, e) => StartActivity(typeof(registerActivity));
        }

        void btnLogin_Click(object sender, System.EventArgs e)
        {
            if (new LoginController().IsUsernameOrPasswordNull(txtUsername.Text, txtPassword.Text))
            {
                Toast.MakeText(this, Resource.String.empty_validate, ToastLength.Short).Show();
                return;
            }
            new WaitingFromServer().Execute(this, txtUsername.Text, txtPassword.Text);
        }

        /// <summary>
        /// Parameters: the activity, the user name and the password.
        /// </summary>
        private class WaitingFromServer : AsyncTask
        {
            private Activity context;
            /// <summary>
            /// Set in DoInBackground and read in OnPostExecute, which AsyncTask runs afterwards on
            /// the UI thread; the boxed result argument is not used.
            /// </summary>
            private bool isSuccess;

            protected override Java.Lang.Object DoInBackground(params Java.Lang.Object[] @params)
            {
                context = (Activity)@params[0];
                // Null data means the sign-in failed. SignIn's SQLite writes run here on the
                // background thread.
                var data = new LoginController().GetFullUserData(@params[1].ToString(), @params[2].ToString());
                isSuccess = data != null;
                if (isSuccess)
                    CurrentAccount.SignIn(data);
                return isSuccess;
            }

            protected override void OnPostExecute(Java.Lang.Object result)
            {
                if (isSuccess)
                {
                    context.StartActivity(typeof(MainActivity));
                    context.Finish();
                }
                else
                    Toast.MakeText(context, Resource.String.login_fail, ToastLength.Short).Show();
            }
        }
    }
}
