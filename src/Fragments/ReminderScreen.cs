/*
 * Shows a reminder's name and time, taken from the starting intent's extras, and closes on its
 * button.
 */
using Android.App;
using Android.OS;
using Android.Widget;

namespace Calnevel.Fragments
{
    /// <summary>
    /// Shown when a reminder's alarm fires: its name and time, from the alarm's extras.
    /// </summary>
    [Activity(Label = "ReminderScreen")]
    public class ReminderScreen : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.ReminderPopup);

            FindViewById<TextView>(Resource.Id.reminder_popup_name).Text = Intent.GetStringExtra("Calnevel_NAME");
            // A missing hour or minute extra shows as 0, so both missing gives "00:00".
            FindViewById<TextView>(Resource.Id.reminder_popup_time).Text = string.Format("{0:00}:{1:00}",
                Intent.GetIntExtra("Calnevel_TIME_HOUR", 0), Intent.GetIntExtra("Calnevel_TIME_MINUTE", 0));
            FindViewById<Button>(Resource.Id.reminder_popup_close).Click += (s, e) => Finish();
        }
    }
}
