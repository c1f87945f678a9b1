/*
 * Lists the reminders stored in SQLite and opens ReminderDetails for one of them, or for a new
 * one, passing the id as the "ReminderId" string extra. OnCreateView loads all reminders into a
 * ReminderAdapter held in a static field, and that adapter's refresh later swaps its list in
 * place. The adapter turns a null list into an empty one and draws each row's name and zero-padded
 * time.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Calnevel.Activities;
using Calnevel.Model;
using Calnevel.SqliteControllers;

namespace Calnevel.Fragments
{
    /// <summary>
    /// The stored reminders; a row opens it in ReminderDetails, the add button a new one.
    /// </summary>
    public class ReminderFragment : Fragment
    {
        /// <summary>
        /// Static so that ReminderDetails can refresh the list after a save.
        /// </summary>
        public static ReminderAdapter reminderAdapter;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.Reminder_Main_Layout, container, false);
            reminderAdapter = new ReminderAdapter(Activity, new sqlite_ReminderController().GetAllReminderList());

            var list = view.FindViewById<ListView>(Resource.Id.Reminder_Main_Layout_List);
            list.Adapter = reminderAdapter;
            // The id is read from the adapter's current list, so it still matches the tapped row
            // after refresh has replaced the list.
            list.ItemClick += (s, e) => OpenReminder(reminderAdapter[e.Position].Id.ToString());
            view.FindViewById<Button>(Resource.Id.reminder_add_new).Click += (s, e) => OpenReminder("-1");
            return view;
        }

        /// <summary>
        /// "-1" adds a new reminder.
        /// </summary>
        void OpenReminder(string reminderId)
        {
            var intent = new Intent(Activity, typeof(ReminderDetails));
            intent.PutExtra("ReminderId", reminderId);
            StartActivity(intent);
        }
    }

    /// <summary>
    /// A row per reminder: its title and time. A null list (no reminders) shows no rows.
    /// </summary>
    public class ReminderAdapter : BaseAdapter<SqliteReminder>
    {
        private readonly Activity _context;
        private List<SqliteReminder> _list;

        public ReminderAdapter(Activity context, List<SqliteReminder> list)
        {
            _context = context;
            _list = list ?? new List<SqliteReminder>();
        }

        public void refresh(List<SqliteReminder> list)
        {
            _list = list ?? new List<SqliteReminder>();
            // Makes the bound ListView ask Count again and redraw its rows from the new list.
            NotifyDataSetChanged();
        }

        public override long GetItemId(int position)
        {
            // The row id is the reminder's stored Id, not its position.
            return _list[position].Id;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var item = _list[position];
            // A recycled row is reused as it is, and both of its texts are overwritten below, so
            // no old text remains.
            var view = convertView ?? _context.LayoutInflater.Inflate(Resource.Layout.reminder_custom_item_layout, null);
            view.FindViewById<TextView>(Resource.Id.reminder_custom_item_title).Text = item.name;
            // Two digits each: hour 7 and minute 5 give "07:05".
            view.FindViewById<TextView>(Resource.Id.reminder_custom_item_layout_time).Text = string.Format("{0:00}:{1:00}", item.timeHour, item.timeMinute);
            return view;
        }

        public override int Count
        {
            get { return _list.Count; }
        }

        public override SqliteReminder this[int position]
        {
            get { return _list[position]; }
        }
    }
}
