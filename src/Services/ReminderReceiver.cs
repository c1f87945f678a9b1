/*
 * Schedules one wake-up alarm for each enabled stored reminder, and each alarm starts
 * ReminderService with the reminder's id, name, hour and minute as extras. setAlarms runs on boot
 * completion and is called again by ReminderService after each alarm fires. Each run first cancels
 * the alarms of all stored reminders, then sets each enabled one to the next future moment at its
 * hour and minute that falls on a checked weekday. The pending intents are keyed by reminder Id
 * with UpdateCurrent, so the intent built for cancelling matches the one built for setting, and
 * rescheduling replaces an alarm instead of adding a second one.
 */
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;
using Java.Util;
using Calnevel.SqliteControllers;
using Calnevel.Fragments;
using Calnevel.Model;

namespace Calnevel.Services
{
    [IntentFilter(new[] { Intent.ActionBootCompleted })]
    [BroadcastReceiver]
    class ReminderReceiver : BroadcastReceiver
    {
        public override void OnReceive(Context context, Intent intent)
        {
            Log.Info("Reminder", "Reminder Receiver running");
            setAlarms(context);
        }
        // Cancelling first means that each pass starts with no alarm registered for any stored
        // reminder, so disabled reminders end up with none.
        public static void setAlarms(Context context)
        {
            cancelAlarms(context);
            //check data base values and load alarms for the active ones
            sqlite_ReminderController db = new sqlite_ReminderController();
            List<SqliteReminder> reminderList = db.GetAllReminderList();
            // GetAllReminderList returns null rather than an empty list when the table has no
            // rows, so nothing is scheduled in that case.
            if (reminderList != null)
            {
                foreach (var reminder in reminderList)
                {
                    if (reminder.isEnabled)
                    {
                        PendingIntent pIntent = createPendingIntent(context, reminder);
                        // The calendar starts at the current moment, and the field sets below move
                        // it to today at the reminder's hour and minute with zero seconds.
                        Calendar calendar = Calendar.GetInstance(TimeZone.Default);
                        calendar.Set(CalendarField.HourOfDay, reminder.timeHour);
                        calendar.Set(CalendarField.Minute, reminder.timeMinute);
                        calendar.Set(CalendarField.Second, 0);
                        calendar.Set(CalendarField.Millisecond, 0);
                        // Moves on a day at a time to the next time in the future that falls on one
                        // of the checked days, or on any day when none is checked. The flags are
                        // indexed as Variables numbers days (Sunday = 0); Calendar's Sunday is 1.
                        bool[] days = { reminder.Sun, reminder.Mon, reminder.Tue, reminder.Web, reminder.Thu, reminder.Fri, reminder.Sat };
                        bool anyDay = !days.Contains(true);
                        // Example: it is Wednesday 10:00, and a reminder set for 08:30 has only
                        // Mon checked. Today's 08:30 is already past, so the loop steps through
                        // Thu, Fri, Sat and Sun to Monday 08:30. Calendar gives 2 for Monday, and
                        // 2 - 1 = 1 selects reminder.Mon.
                        while (calendar.TimeInMillis <= Java.Lang.JavaSystem.CurrentTimeMillis()
                            || !(anyDay || days[calendar.Get(CalendarField.DayOfWeek) - 1]))
                            calendar.Add(CalendarField.DayOfMonth, 1);

                        setAlarm(context, calendar, pIntent);
                    }
                }
            }
        }
        // From KitKat on, Set may deliver the alarm inexactly, so SetExact is used there to fire
        // at the stored minute.
        private static void setAlarm(Context context, Calendar calendar, PendingIntent pIntent)
        {
            AlarmManager manager = (AlarmManager)context.GetSystemService(Context.AlarmService);
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Kitkat)
            {
                manager.SetExact(AlarmType.RtcWakeup, calendar.TimeInMillis, pIntent);
                // CalendarField.Hour is the 12-hour field, so an alarm at 20:30 is logged as
                // 8:30:0.
                Log.Info("System Reminder", string.Format("1 - Reminder's inilitized on {0}:{1}:{2}", calendar.Get(CalendarField.Hour), calendar.Get(CalendarField.Minute), calendar.Get(CalendarField.Second)));
            }
            else
            {
                manager.Set(AlarmType.RtcWakeup, calendar.TimeInMillis, pIntent);
                Log.Info("System Reminder", string.Format("2 - Reminder's inilitized on {0}:{1}:{2}", calendar.Get(CalendarField.Hour), calendar.Get(CalendarField.Minute), calendar.Get(CalendarField.Second)));
            }
        }
        // Every reminder's alarm is cancelled, disabled ones too, so an alarm set before a reminder
        // was disabled does not stay registered.
        public static void cancelAlarms(Context context)
        {
            sqlite_ReminderController db = new sqlite_ReminderController();
            List<SqliteReminder> reminderList = db.GetAllReminderList();
            if (reminderList != null)
            {
                foreach (var reminder in reminderList)
                {
                    PendingIntent pIntent = createPendingIntent(context, reminder);
                    AlarmManager manager = (AlarmManager)context.GetSystemService(Context.AlarmService);
                    manager.Cancel(pIntent);
                }
            }
        }
        // The reminder Id is the request code. Android matches pending intents by intent and
        // request code, not by extras, so cancelling still finds the alarm after the name or time
        // changes, and UpdateCurrent refreshes the extras.
        private static PendingIntent createPendingIntent(Context context, SqliteReminder model)
        {
            Intent intent = new Intent(context, typeof(ReminderService));
            intent.PutExtra("Calnevel_ID", model.Id);
            intent.PutExtra("Calnevel_NAME", model.name);
            intent.PutExtra("Calnevel_TIME_HOUR", model.timeHour);
            intent.PutExtra("Calnevel_TIME_MINUTE", model.timeMinute);
            PendingIntent pIntent = PendingIntent.GetService(context, model.Id, intent, PendingIntentFlags.UpdateCurrent);
            return pIntent;
        }
    }
}
