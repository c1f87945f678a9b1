/*
 * Reports whether the device has a network connection right now, asking ConnectivityManager
 * through the Context given to the constructor.
 */
using Android.Widget;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Webkit;
using Android.App;
using Android.Content.PM;
using Android.Net;

namespace Calnevel.Helpers
{
	public class HardwareDetection
	{
		public const int TYPE_WIFI = 1;
		public const int TYPE_MOBILE = 0;
		public const int TYPE_NOT_CONNECTED = 3;

		Context context;

		// constructor
		public HardwareDetection(Context context)
		{
			this.context = context;
		}
			
		public bool OnlineChecker()
		{
			var cm = (ConnectivityManager) context.GetSystemService(Context.ConnectivityService);
			var netInfo = cm.ActiveNetworkInfo;
			// ActiveNetworkInfo is null when there is no default network, and that case also
			// returns false.
			if (netInfo != null && netInfo.IsConnected) {
				return true;
			}
			return false;
		}
	}
}
