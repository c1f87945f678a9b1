/*
 * Reads and writes the SqliteReminder table in the shared Calnevel.db3 file in the app's personal
 * folder. Each construction opens a new connection and creates the table if it is missing.
 * ReminderReceiver builds one instance for each scheduling pass and one for each cancelling pass.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using SQLite;
using Calnevel.Model;
using Android.Content;

namespace Calnevel.SqliteControllers
{
    class sqlite_ReminderController
    {
        SQLiteConnection db;
        string path = null;
        public sqlite_ReminderController()
        {
            //sqlite-net-pcl
            string folder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            db = new SQLiteConnection(System.IO.Path.Combine(folder, "Calnevel.db3"));
            db.CreateTable<SqliteReminder>();
        }
        /// <summary>
        /// Returns null instead of an empty list when the table has no rows, so callers must check
        /// for null before iterating.
        /// </summary>
        public List<SqliteReminder> GetAllReminderList()
        {
            var reminderList = db.Table<SqliteReminder>().ToList();
            if (reminderList.Count != 0)
                return reminderList;
            else
                return null;
        }
        /// <summary>
        /// Loads every row and filters in memory, and returns null when no reminder has the given
        /// Id.
        /// </summary>
        public SqliteReminder getReminder(int Id)
        {
            return db.Table<SqliteReminder>().ToList().FirstOrDefault(m => m.Id == Id);
        }
        public int InsertReminder(SqliteReminder reminder)
        {
            int flag = db.Insert(reminder);
            return flag;
        }
        /// <summary>
        /// Writes the given reminder over the stored row of its Id; returns 0 when the Id is absent.
        /// </summary>
        public int UpdateReminder(SqliteReminder reminder)
        {
            return db.Update(reminder);
        }
        /// <summary>
        /// Returns 0 when no row has the Id; otherwise it returns the count reported by Delete for
        /// the found row.
        /// </summary>
        public int DeleteReminder(int Id)
        {
            var reminder = db.Table<SqliteReminder>().ToList().FirstOrDefault(m => m.Id == Id);
            if (reminder != null)
                return db.Delete(reminder);
            return 0;
        }

        public void printData()
        {
            var reminderList = db.Table<SqliteReminder>().ToList();
            string value ="";
            foreach (var reminder in reminderList)
            {
                // Each reminder adds a block of lines: its id, name and time, then one line for
                // each repeat flag in Mon-to-Sun order.
                value += string.Format("Reminder ID={0} with title is '{1}' on {2}:{3}\n"
                    +"Repeatday:Mon='{4}\n"
                    + "Repeatday:Tue='{5}\n"
                    + "Repeatday:Web='{6}\n"
                    + "Repeatday:Thu='{7}\n"
                    + "Repeatday:Fri='{8}\n"
                    + "Repeatday:Sat='{9}\n"
                    + "Repeatday:Sun='{10}\n", 
                        reminder.Id, reminder.name, reminder.timeHour, reminder.timeMinute,
                        reminder.Mon , reminder.Tue , reminder.Web , reminder.Thu, 
                        reminder.Fri , reminder.Sat , reminder.Sun);
            }
            Console.WriteLine("Reminder Reporter:" + value);
        }
    }
}
