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
    /// Holds one settings row per user, keyed by NGUOI_DUNG_ID; the login and first-run state of
    /// the app is derived from these rows.
    /// </summary>
    class sqlite_settingsController
    {
        SQLiteConnection db;
        private string path = null;

        public sqlite_settingsController()
        {
            //sqlite-net-pcl
            string folder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            db = new SQLiteConnection(System.IO.Path.Combine(folder, "Calnevel.db3"));
            db.CreateTable<SqliteSettings>();
        }

        /// <summary>
        /// Insert settings into sqlite if they are not existed and update
        /// them if they exist.
        /// 
        /// Return the success number
        /// </summary>
        /// <param name="settings"></param>
        /// <returns></returns>
        public int InsertOrUpdateSettings(SqliteSettings settings)
        {
            // Matching is by NGUOI_DUNG_ID; the stored primary key ID is copied onto the passed
            // object before Update.
            var settingsList = db.Table<SqliteSettings>().Where(m => m.NGUOI_DUNG_ID == settings.NGUOI_DUNG_ID).ToList();
            //Check exist on database
            if (settingsList.Count == 0)
            {
                //Insert to database
                return db.Insert(settings);
            }
            else
            {
                //Update database
                settings.ID = settingsList[0].ID;
                return db.Update(settings);
            }
        }

        /// <summary>
        /// Check user is first time or not
        /// </summary>
        /// <returns></returns>
        public bool isFirstTime()
        {
            // True when no settings exist or when every stored row still has FIRST_TIME set; one
            // row with FIRST_TIME false makes it false.
            var numSettings = db.Table<SqliteSettings>().ToList().Count;
            //if doesn't exist any settings, it's definitely first time
            if (numSettings == 0)
                return true;
            else
            {
                //If there are no user who are not first time, the return value of first_time will get 0
                var settingsList = db.Table<SqliteSettings>().ToList();
                var first_time = settingsList.Where(m => !m.FIRST_TIME).ToList();

                if (first_time.Count == 0)
                    return true;
                return false;
            }
        }

        /// <summary>
        /// Check if someone is logged in or not
        /// Return 0 if no user is logged in
        /// </summary>
        /// <returns></returns>
        public int GetIDLoggedIn()
        {
            // Logs every settings row on each call, including from SetLangDefault.
            printDataForTest();
            var numSettings = db.Table<SqliteSettings>().ToList().Count;

            //if doesn't exist any settings, it's definitely first time (no user logged in)
            if (numSettings == 0)
                return 0;
            else
            {
                //If user existed, we need to check if any user is LoggedIn or not

                //We need to check if an addmin is logged in or not. If true, the list will return user ID at index 0
                var settingsList = db.Table<SqliteSettings>().ToList();
                // If several rows are marked logged in, the first one in table order wins.
                var logged_in = settingsList.Where(m => m.LOGGED_IN).ToList();

                if (logged_in.Count == 0)
                    return 0;

                //We continue to check if the admin's basic infor has filled in or not. 
                //If true, user will get back the user ID to continue the process
                var UserLogged = db.Table<SqliteSettings>().ToList().First(m => m.LOGGED_IN);
                if (UserLogged != null)
                    return UserLogged.NGUOI_DUNG_ID;
                else
                    return 0;
            }
        }

        /// <summary>
        /// if this method returns false, the user hasn't fill basic information
        /// else the user has fill in already.
        /// </summary>
        /// <returns></returns>
        public bool HasBasicInformation(int UserId)
        {
            // Throws a NullReferenceException when no settings row exists for this user.
            bool check = db.Table<SqliteSettings>().ToList().FirstOrDefault(m => m.NGUOI_DUNG_ID == UserId).HAS_FILL_BASIC_INFORMATION;
            return check;
        }

        /// <summary>
        /// Uses the device locale's language code; returns false when nobody is logged in or the
        /// write changed no row.
        /// </summary>
        public bool SetLangDefault()
        {
            //Get current User logged in
            var UserId = GetIDLoggedIn();

            if (UserId != 0)
            {
                //Get the setting based on current User id
                var settings = db.Table<SqliteSettings>().First(m => m.NGUOI_DUNG_ID == UserId);
                settings.LANG = Java.Util.Locale.Default.Language;
                if (InsertOrUpdateSettings(settings) != 0)
                    return true;
            }
            return false;
        }

        public bool SetLangDefault(string lang)
        {
            //Get current User logged in
            var UserId = GetIDLoggedIn();

            if (UserId != 0)
            {
                //Get the setting based on current User id
                var settings = db.Table<SqliteSettings>().First(m => m.NGUOI_DUNG_ID == UserId);
                settings.LANG = lang;
                if (InsertOrUpdateSettings(settings) != 0)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Marks the user as past the first run and logged out, keeping the basic-information flag.
        /// Always returns true; throws if the user has no settings row.
        /// </summary>
        public bool UserLogOut(int UserId)
        {
            var showSettings = db.Table<SqliteSettings>().First(m => m.NGUOI_DUNG_ID == UserId);
            showSettings.FIRST_TIME = false;
            showSettings.HAS_FILL_BASIC_INFORMATION = HasBasicInformation(UserId);
            showSettings.LOGGED_IN = false;

            //Update database
            db.Update(showSettings);

            return true;
        }

        /// <summary>
        /// Return NGUOI_DUNG (or Setting) Model of the given user
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public SqliteSettings GetSettingsById(int Id)
        {
            // Throws when no row has this user Id rather than returning null.
            var Settings = db.Table<SqliteSettings>().First(m => m.NGUOI_DUNG_ID == Id);
            return Settings;
        }

        /// <summary>
        /// Deletes settings rows only; user rows live in a separate table.
        /// </summary>
        public int DeleteAllUsers()
        {
            var result = db.DeleteAll<SqliteSettings>();

            Android.Util.Log.Info("Delete user:", result.ToString());
            return result;
        }

        public void printDataForTest()
        {
            var table = db.Table<SqliteSettings>();
            string valuesList = null;
            foreach (var m in table)
            {
                valuesList += "ID:{" + m.NGUOI_DUNG_ID + "} -- FirstTime: {" + m.FIRST_TIME + "} --- Is LoggedIn: {" + m.LOGGED_IN + "}";
            }
            Android.Util.Log.Info("Settings", string.Format("Setting Controller:{0}", valuesList));
        }
    }
}
