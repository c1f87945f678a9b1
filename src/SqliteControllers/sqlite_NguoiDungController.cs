using System;
using System.Linq;
using System.IO;
using SQLite;
using Calnevel.Model;
using Android.Content;
using Android.App;

namespace Calnevel.SqliteControllers
{
    /// <summary>
    /// Each controller opens its own connection to the shared Calnevel.db3 file and creates its
    /// table if missing.
    /// </summary>
    class sqlite_NguoiDungController
    {
        SQLiteConnection db;
        private string path = null;

        public sqlite_NguoiDungController()
        {
            //sqlite-net-pcl
            string folder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            db = new SQLiteConnection(System.IO.Path.Combine(folder, "Calnevel.db3"));
            db.CreateTable<SqliteUsers>();
        }
        /// <summary>
        /// Insert user into sqlite if the user is not existed and update
        /// it if the user is exist.
        /// 
        /// Return the success number
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        public int InsertOrUpdateUser(SqliteUsers user)
        {
            int flag = 0;

            // Users are matched by ID_NGUOI_DUNG, not by the local Id key, so at most the first
            // matching row is updated.
            var userList = db.Table<SqliteUsers>().Where(m => m.ID_NGUOI_DUNG == user.ID_NGUOI_DUNG).ToList();
            //Check exist on database
            if (userList.Count == 0)
            {
                //Insert to database
                flag = db.Insert(user);
            }
            else
            {
                //Update database
                // The caller's object is changed in place: its Id is overwritten with the stored
                // row's key so Update targets that row.
                user.Id = userList[0].Id;
                flag = db.Update(user);
            }

            // Returns the row count from Insert or Update, so 0 means nothing was written.
            return flag;
        }

        /// <summary>
        /// Return null if the user is not existed
        /// </summary>
        /// <param name="UserId"></param>
        /// <returns></returns>
        public SqliteUsers GetCurrentAccount(int UserId)
        {
            // The whole table is loaded before filtering, so cost grows with the number of stored
            // users.
            var userList = db.Table<SqliteUsers>().ToList().Where(m => m.ID_NGUOI_DUNG == UserId).ToList();

            //Check exist
            if (userList.Count != 0)
                return userList[0];
            else
                return null;
        }

        public int DeleteAllUsers()
        {
            return db.DeleteAll<SqliteUsers>();
        }
        public void printDataForTest()
        {
            var table = db.Table<SqliteUsers>();
            // Stays null when the table is empty, which prints an empty value in the log line.
            string valuesList = null;
            foreach (var m in table)
            {
                valuesList += "ID:{" + m.Id.ToString() + "} --- Username:{" + m.TAI_KHOAN.ToString() + "} --- Password:{***} Name:{"
                    + m.HO_TEN + "} BMR:{" + m.BMR + "}";
            }
            Console.WriteLine(string.Format("User Controller:{0}", valuesList));
        }
    }
}
