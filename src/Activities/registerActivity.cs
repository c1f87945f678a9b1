/*
 * Registers a new account. The done menu item shows a non-cancelable spinner and starts
 * WaitingFromServer with the activity and the email, password and display-name texts. On the
 * background thread the task validates the input, checks whether the email is already taken and
 * registers. On success it fetches the full user and signs in through CurrentAccount, recording
 * the outcome in a FlagsStatus field. OnPostExecute dismisses the static spinner, then either
 * opens Personal_Information_Activity or shows an alert for the failure.
 */
namespace Calnevel.Activities
{
	using System;

	using Android.App;
	using Android.Content;
	using Android.Content.PM;
	using Android.OS;
	using Android.Runtime;
	using Android.Util;
	using Android.Views;
	using Android.Widget;
	using ActionBar = Android.App.ActionBar;
	using Fragment = Android.App.Fragment;
	using Exception = Java.Lang.Exception;
	using System.IO;
	using Android.Telephony;
	using System.Text;
	using Java.Lang;
	using Android.Net;
	using Calnevel.Controller;
	using Android.Graphics.Drawables;
	using Calnevel.Model;
	using Android.Preferences;
	using Java.Util;
	using Calnevel.SqliteControllers;
	using Java.Security;
	using Android.Text;
	using Android.Graphics;
	using Calnevel.Fragments;
	using Calnevel.Helpers;

	[Activity (Label = "@string/register_title", ConfigurationChanges = ConfigChanges.Locale | ConfigChanges.LayoutDirection)]
	public class registerActivity : Activity
	{
		//khai bao nut btn view
		ImageButton imageBtnSave, imageBtnBack;
		EditText txtEmail, txtPassword, txtDisplayName;
		public Context context;
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			RequestWindowFeature(WindowFeatures.ActionBar);
			SetContentView (Resource.Layout.RegisterLayout);
			//base actionbar
			ActionBar.NavigationMode = Android.App.ActionBarNavigationMode.Standard;
			ActionBar.SetDisplayShowTitleEnabled (true);
			ActionBar.SetDisplayHomeAsUpEnabled (true);
			ActionBar.Title = GetString (Resource.String.register_title);

			txtEmail = FindViewById<EditText> (Resource.Id.registerEmail);
			txtPassword = FindViewById<EditText> (Resource.Id.registerPassword);
			txtDisplayName = FindViewById<EditText> (Resource.Id.registerDisplayname);
		}

		public override bool OnCreateOptionsMenu (IMenu menu)
		{
			base.OnCreateOptionsMenu (menu);
			MenuInflater.Inflate (Resource.Menu.menu_add, menu);
			return true;
		}

		//Cho phép thao tác với menu
		public override bool OnOptionsItemSelected (IMenuItem item)
		{
			int id = item.ItemId;
			switch (id) {
				case Android.Resource.Id.Home:
					Finish ();
					break;
				case Resource.Id.done:
					showDialogForWaiting ();
					// The arguments go in a fixed order that DoInBackground reads back by index:
					// activity, email, password, display name.
					new WaitingFromServer ().Execute (this, txtEmail.Text, txtPassword.Text, txtDisplayName.Text);
					break;
			}
			return base.OnOptionsItemSelected (item);

		}

		void imageBtnBack_Click (object sender, EventArgs e)
		{
			StartActivity (typeof(LoginActivity));
		}

		void imageBtnSave_Click (object sender, EventArgs e)
		{
			string email = txtEmail.Text;
			string password = txtPassword.Text;
			string displayName = txtDisplayName.Text;

			showDialogForWaiting ();
			new WaitingFromServer ().Execute (this, email, password, displayName);
		}

		protected override void OnPause ()
		{
			base.OnPause ();
		}

		protected override void OnStop ()
		{
			base.OnStop ();
			// Finishing in OnStop closes this screen whenever it is hidden, including when another
			// activity covers it.
			Finish ();
		}

		/// <summary>
		/// Static so the nested task can reach it without an activity reference. Each
		/// showDialogForWaiting call replaces it with a new dialog.
		/// </summary>
		private static ProgressDialog progress;

		public void showDialogForWaiting ()
		{
			progress = new ProgressDialog (this);
			progress.Indeterminate = true;
			progress.SetProgressStyle (ProgressDialogStyle.Spinner);
			progress.SetMessage ("Vui lòng đợi ...");
			progress.SetCancelable (false);
			progress.Show ();
		}

		public static void dismissDialog ()
		{
			progress.Dismiss ();
		}

		private class WaitingFromServer : AsyncTask
		{
			private bool isSuccess = false;
			private Context context;
			/// <summary>
			/// Every return path of DoInBackground sets flags, carrying the outcome to
			/// OnPostExecute on the UI thread.
			/// </summary>
			private FlagsStatus flags;
			private string email;
			private string pass;


			protected override Java.Lang.Object DoInBackground (params Java.Lang.Object[] @params)
			{
				var controller = new Calnevel.Controller.RegisterController ();

				// The parameters are read back in the order the Execute calls pass them; index 0
				// must be a Context.
				context = (Context)@params [0];
				email = @params [1].ToString ();
				pass = @params [2].ToString ();
				string displayName = (@params [3]).ToString ();

				// Failed validation skips all server calls and reports TEXTS_CONTAIN_NULL.
				if (controller.IsValidForRegister (email, pass, displayName) == true) {
					//check exist username
					if (new RegisterController ().isExistUsername (email) == true) {
						flags = FlagsStatus.EXIST_ACCOUNT;
						return null;
					}

					// A false result from registration is reported as NETWORK_ERROR, whatever its
					// cause.
					if (controller.IsSuccessRegister (email, pass, displayName, null) == true) {

						flags = FlagsStatus.SUCCESS;

						//get user to saving sqlite
						var ctl = new LoginController ();

						var data = ctl.GetFullUserData (email, pass);

						// SUCCESS is already set, so if this fetch returns null there is no
						// sign-in, but the next screen still opens.
						if (data != null) {

							CurrentAccount.SignIn (data);
						}
					} else {
						flags = FlagsStatus.NETWORK_ERROR;
					}

				} else {
					flags = FlagsStatus.TEXTS_CONTAIN_NULL;
				}

				return isSuccess;
			}

			protected override void OnPostExecute (Java.Lang.Object result)
			{
				progress.Dismiss ();

				if (flags == FlagsStatus.SUCCESS) {
					// The activity is started from the application context, which requires the
					// NewTask flag. Email and password travel as extras.
					Intent intent = new Intent (Android.App.Application.Context, typeof(Personal_Information_Activity));
					intent.PutExtra ("user_email", email);
					intent.PutExtra ("user_pass", pass);
					intent.SetFlags (ActivityFlags.NewTask);
					Android.App.Application.Context.StartActivity (intent);
				} else if (!((Activity)context).IsFinishing) {
					AlertDialog.Builder alert = new AlertDialog.Builder (context);
					alert.SetTitle (Android.App.Application.Context.GetString (Resource.String.title_register));
					alert.SetIcon (Android.Resource.Drawable.IcDialogAlert);

					if (flags == FlagsStatus.EXIST_ACCOUNT) {
						alert.SetMessage (Android.App.Application.Context.GetString (Resource.String.txt_user_name_exist));
					} else if (flags == FlagsStatus.TEXTS_CONTAIN_NULL) {
						alert.SetMessage (Android.App.Application.Context.GetString (Resource.String.empty_validate));
					} else if (flags == FlagsStatus.NETWORK_ERROR) {
						alert.SetMessage (Android.App.Application.Context.GetString (Resource.String.fail_register));
					}

					//set show dialog thong bao
					alert.SetPositiveButton ("Ok", (s, sv) => {

					});
						
					Dialog dialog = alert.Create ();
					dialog.Show ();
				}

			}

			/// <summary>
			/// Outcome codes for one registration attempt; only SUCCESS leads on to the next
			/// screen.
			/// </summary>
			private enum FlagsStatus
			{
				SUCCESS = 0,
				EXIST_ACCOUNT = 1,
				NETWORK_ERROR = 2,
				TEXTS_CONTAIN_NULL = 3
			}
		}
	}
}
