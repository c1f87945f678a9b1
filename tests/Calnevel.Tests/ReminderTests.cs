/*
 * Exercises reminders end to end: created and edited on the device, stored in the local SQLite
 * table and scheduled as phone alarms. AddReminder signs in and saves one reminder. AlarmTime
 * reads a scheduled alarm as local time, and Next computes when that alarm is expected, so each
 * test compares the phone's alarm list with Next's result. The boot and alarm commands trigger
 * rescheduling, and the tests check it against what is stored in the table.
 */
using Android.Host;
using Calnevel.Activities;
using Calnevel.Fragments;
using Calnevel.Model;
using Calnevel.SqliteControllers;
using Xunit;

namespace Calnevel.Tests
{
    /// <summary>
    /// ReminderFragment and ReminderDetails, the alarms on the chosen days, boot and ReminderScreen.
    /// </summary>
    public class ReminderTests
    {
        /// <summary>
        /// From the main screen: "Uống thuốc" at 08:30 on Monday and Wednesday, with a ringtone.
        /// </summary>
        static void AddReminder()
        {
            Flows.SignIn();
            TestEnv.Run("item leftmenu_item_list 1", "tap reminder_add_new");
            Assert.IsType<ReminderDetails>(Phone.Current);
            // Dialog_t2 and Dialog_t4 are the Monday and Wednesday entries, as the stored Mon and
            // Web flags later confirm; the result command hands a ringtone URI back to the picker.
            TestEnv.Run("type txtTitle Uống thuốc", "time timePicker 08:30", "tap txtRepeat", "tap Dialog_t2_layout", "tap Dialog_t4_layout",
                "button positive", "tap txtRingtone", "result ok content://media/internal/audio/media/Chuong");
            // The field shows only the last segment of the URI, while the full URI is what gets
            // stored.
            Assert.Equal("Chuong", Phone.View<Android.Widget.EditText>("txtRingtone").Text);
            TestEnv.Run("menu done");
            Assert.IsType<MainActivity>(Phone.Current);
        }

        static DateTime AlarmTime(int index = 0)
        {
            // AtMillis is Unix epoch milliseconds; converting it to local time lets it be compared
            // directly with expectations built from DateTime.Now.
            return DateTimeOffset.FromUnixTimeMilliseconds(Phone.Alarms[index].AtMillis).LocalDateTime;
        }

        /// <summary>
        /// The first time after `after` at hh:mm on one of the days (any day when none is given).
        /// </summary>
        static DateTime Next(DateTime after, int hour, int minute, params DayOfWeek[] days)
        {
            // Starts at hh:mm on the same date and steps forward one day at a time until the time
            // is strictly after `after` and, when days are given, falls on one of them. Example:
            // after Tuesday 09:00, with 08:30 on Monday and Wednesday, Tuesday 08:30 is not later,
            // so Wednesday 08:30 is returned.
            var at = after.Date.AddHours(hour).AddMinutes(minute);
            while (at <= after || (days.Length > 0 && !days.Contains(at.DayOfWeek)))
                at = at.AddDays(1);
            return at;
        }

        [Fact]
        public void AddedReminderIsListedAndAnEditIsSaved()
        {
            AddReminder();
            Assert.Contains("    [0] Uống thuốc | 08:30", TestEnv.Run("screen"));
            var stored = new sqlite_ReminderController().GetAllReminderList().Single();
            Assert.Equal("content://media/internal/audio/media/Chuong", stored.alarmTone);
            Assert.True(stored.Mon && stored.Web && !stored.Tue);

            // Opens the first list entry, moves it to 21:00 and returns an OK result with no URI,
            // which clears the stored ringtone.
            TestEnv.Run("item Reminder_Main_Layout_List 0", "time timePicker 21:00", "tap txtRingtone", "result ok", "menu done");

            Assert.Contains("    [0] Uống thuốc | 21:00", TestEnv.Run("screen"));
            Assert.Equal(21, new sqlite_ReminderController().getReminder(stored.Id).timeHour);
            Assert.Null(new sqlite_ReminderController().getReminder(stored.Id).alarmTone);
            // After the edit, the first alarm sits at the next Monday or Wednesday 21:00 instead
            // of 08:30.
            Assert.Equal(Next(DateTime.Now, 21, 0, DayOfWeek.Monday, DayOfWeek.Wednesday), AlarmTime());
        }

        [Fact]
        public void AlarmsFallOnTheNextCheckedDayOrTheNextDayWhenNoneIsChecked()
        {
            AddReminder();
            Assert.Equal(Next(DateTime.Now, 8, 30, DayOfWeek.Monday, DayOfWeek.Wednesday), AlarmTime());

            var ago = DateTime.Now.AddMinutes(-5);
            // Inserted straight into the table, with a time five minutes in the past and no days
            // given; the boot command then schedules from storage, giving two alarms in all.
            new sqlite_ReminderController().InsertReminder(new SqliteReminder(ago.Hour, ago.Minute, null, "Đo đường huyết", true));
            TestEnv.Run("boot");

            // Five minutes ago has already passed today, so the expected alarm is that time
            // tomorrow; the order of the alarm list is not fixed, so either entry may hold it.
            var anyDay = Next(DateTime.Now, ago.Hour, ago.Minute);
            Assert.Equal(2, Phone.Alarms.Count);
            Assert.Contains(anyDay, new[] { AlarmTime(0), AlarmTime(1) });
            Assert.True(anyDay > DateTime.Now);
        }

        [Fact]
        public void DisabledReminderLosesItsAlarm()
        {
            AddReminder();
            var db = new sqlite_ReminderController();
            var reminder = db.GetAllReminderList().Single();
            // Disabling through the table and rebooting must leave no alarm at all, not even the
            // one set when the reminder was saved.
            reminder.isEnabled = false;
            db.UpdateReminder(reminder);

            TestEnv.Run("boot");

            Assert.Empty(Phone.Alarms);
        }

        [Fact]
        public void FiredAlarmOpensTheReminderScreenAndSetsTheNextOne()
        {
            AddReminder();
            var first = AlarmTime();

            // Firing the alarm opens the reminder screen and schedules the next occurrence counted
            // from the fired time: a Monday 08:30 alarm is followed by Wednesday 08:30.
            TestEnv.Run("alarm");

            Assert.IsType<ReminderScreen>(Phone.Current);
            var screen = TestEnv.Run("screen");
            Assert.Contains("reminder_popup_name TextView \"Uống thuốc\"", screen);
            Assert.Contains("reminder_popup_time TextView \"08:30\"", screen);
            Assert.Equal(Next(first, 8, 30, DayOfWeek.Monday, DayOfWeek.Wednesday), AlarmTime());

            TestEnv.Run("tap reminder_popup_close");
            Assert.IsType<MainActivity>(Phone.Current);
        }
    }
}
