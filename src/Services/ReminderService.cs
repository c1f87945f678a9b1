/*
 * Runs when a reminder alarm fires. It opens ReminderScreen carrying the alarm intent's extras,
 * then reschedules all reminder alarms so repeating reminders get their next occurrence.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;
using Calnevel.Fragments;

namespace Calnevel.Services
{
    [Service]
    public class ReminderService : Service
    {
        public const string TAG = "CalnevelReminder";
        public override Android.OS.IBinder OnBind(Intent intent)
        {
            return null;
        }
        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            Log.Info("Reminder", "Service is started");
            Intent reminder = new Intent(Application.Context, typeof(ReminderScreen));
            // A service is not an activity, so starting an activity from it needs NewTask.
            reminder.AddFlags(ActivityFlags.NewTask);
            reminder.PutExtras(intent);
            Application.Context.StartActivity(reminder);
            ReminderReceiver.setAlarms(this);
            return base.OnStartCommand(intent, flags, startId);
        }
    }
}
