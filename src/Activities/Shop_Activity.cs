/*
 * Shows a shop page in a WebView with JavaScript enabled, and a plain WebViewClient keeps link
 * navigation inside the view. The Back key steps back through the page history before it leaves
 * the activity. A static ProgressDialog links showDialogForWaiting, which creates and shows it, to
 * the nested AuthServer task, whose OnPostExecute dismisses it. The dialog must therefore exist
 * before that task completes.
 */
namespace Calnevel.Activities
{

	using System;

	using Android.App;
	using Android.Content;
	using Android.OS;
	using Android.Runtime;

	using Android.Views;
	using Android.Webkit;
	using Android.Widget;

	[Activity (Label = "@string/shop_title", Theme="@android:style/Theme.NoTitleBar")]			
	public class Shop_Activity : Activity
	{
		private WebView web_view;
		private static ProgressDialog progress;
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			// Create your application here
			SetContentView(Resource.Layout.WebviewOfShop);

			web_view = FindViewById<WebView>(Resource.Id.webView);
			web_view.Settings.JavaScriptEnabled = true;
			web_view.SetWebViewClient (new WebViewClient ());
			web_view.LoadUrl ("http://shop.example/");
		}

		public override bool OnKeyDown (Keycode keyCode, KeyEvent e)
		{
			// Back leaves the activity only once the WebView has no earlier page to return to.
			if (keyCode == Keycode.Back && web_view.CanGoBack ()) {
				web_view.GoBack ();
				return true;
			}
			return base.OnKeyDown (keyCode, e);
		}

		public void showDialogForWaiting(Context context)
		{
			progress = new ProgressDialog(context);
			progress.Indeterminate = true;
			progress.SetProgressStyle(ProgressDialogStyle.Spinner);
			progress.SetMessage("Vui lòng đợi ...");
			progress.SetCancelable(false);
			progress.Show();
		}

		private class AuthServer : AsyncTask
		{
			protected override Java.Lang.Object DoInBackground (params Java.Lang.Object[] @params)
			{
				return true;
			}

			protected override void OnPostExecute (Java.Lang.Object result)
			{
				progress.Dismiss ();
			}
		}
	}
}
