/*
 * Listens for system connectivity-change broadcasts and shows a long toast asking the user to
 * enable Internet access whenever a HardwareDetection check on the receiving context returns
 * false.
 */
using Android.Content;
using Android.App;
using Android.Net;
using Android.Util;
using Android.Widget;
using Calnevel.Helpers;

namespace Calnevel.Services
{
    [BroadcastReceiver]
    [IntentFilter(new string[] { "android.net.conn.CONNECTIVITY_CHANGE" }, Priority = 0)]
    public class OnlineChecker : BroadcastReceiver
    {
        private const string TAG = "Brarono Connection State";
        Context context;
        public override void OnReceive(Context context, Intent intent)
        {
            this.context = context;
            // A new detector is built on every broadcast, and nothing is shown when the check
            // passes.
            if (!new HardwareDetection(context).OnlineChecker())
                Toast.MakeText(context, "Kết nối tới máy chủ thất bại, Vui lòng kích hoạt Internet để sử dụng", ToastLength.Long).Show();
        }
    }
}
