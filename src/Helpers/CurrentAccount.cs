/*
 * Keeps the signed-in user in the phone's SQLite store. SignIn copies a NguoiDungModel into a
 * SqliteUsers row, saves a settings row marking that id as logged in and then sets the default
 * language. GetCurrentNguoiDung reads the logged-in id from the settings and maps the stored user
 * back into a NguoiDungModel.
 */
using Calnevel.Model;
using Calnevel.SqliteControllers;

namespace Calnevel.Helpers
{
    /// <summary>
    /// The signed-in user, read from the phone's own storage.
    /// </summary>
    public static class CurrentAccount
    {
        /// <summary>
        /// Returns null when nobody is signed in or the user row is missing.
        /// </summary>
        public static NguoiDungModel GetCurrentNguoiDung()
        {
            var id = new sqlite_settingsController().GetIDLoggedIn();
            // The user lookup runs even when id is 0; its result is then discarded by the check
            // below.
            var user = new sqlite_NguoiDungController().GetCurrentAccount(id);
            // An id of 0 counts as nobody signed in.
            if (id == 0 || user == null)
                return null;

            return new NguoiDungModel
            {
                ID = user.ID_NGUOI_DUNG,
                ID_NHOM_NGUOI_DUNG = user.ID_NHOM_NGUOI_DUNG,
                TAI_KHOAN = user.TAI_KHOAN,
                MAT_KHAU = user.MAT_KHAU,
                HO_TEN = user.HO_TEN,
                GIOI_TINH = user.GIOI_TINH,
                ANH_DAI_DIEN = user.ANH_DAI_DIEN,
                NGAY_SINH = user.NGAY_SINH,
                CAN_NANG = user.CAN_NANG,
                CHIEU_CAO = user.CHIEU_CAO,
                BMI = user.BMI,
                BMR = user.BMR,
                GMAIL = user.GMAIL,
                FACEBOOK = user.FACEBOOK,
                NGAY_TAO = user.NGAY_TAO
            };
        }

        /// <summary>
        /// Stores the user and a signed-in settings row on the phone, with the phone's language.
        /// </summary>
        public static void SignIn(NguoiDungModel User)
        {
            SqliteUsers User_local = new SqliteUsers();

            // The user's ID is stored locally as ID_NGUOI_DUNG, and GetCurrentNguoiDung maps it
            // back to ID.
            User_local.ID_NGUOI_DUNG = User.ID;
            User_local.TYPE_LOGGEDIN = "Login";
            User_local.ID_NHOM_NGUOI_DUNG = User.ID_NHOM_NGUOI_DUNG;
            User_local.TAI_KHOAN = User.TAI_KHOAN;
            User_local.MAT_KHAU = User.MAT_KHAU;
            User_local.HO_TEN = User.HO_TEN;
            User_local.GIOI_TINH = User.GIOI_TINH;
            User_local.ANH_DAI_DIEN = User.ANH_DAI_DIEN;
            // NGAY_SINH is nullable on the model. Without a value, the local field keeps its
            // default.
            if(User.NGAY_SINH.HasValue)
                User_local.NGAY_SINH = User.NGAY_SINH.Value;
            User_local.NGAY_TAO = User.NGAY_TAO;
            User_local.BMI = User.BMI;
            User_local.BMR = User.BMR;

            var conn_sqlite_userController = new sqlite_NguoiDungController();
            conn_sqlite_userController.InsertOrUpdateUser(User_local);
            conn_sqlite_userController.printDataForTest();


            SqliteSettings Model_Settings = new SqliteSettings();
            Model_Settings.NGUOI_DUNG_ID = User.ID;
            Model_Settings.LOGGED_IN = true;
            Model_Settings.FIRST_TIME = false;
            Model_Settings.HAS_IMAGE = false;
            
            var conn_settingsController = new sqlite_settingsController();
            conn_settingsController.InsertOrUpdateSettings(Model_Settings);
            conn_settingsController.printDataForTest();
            conn_settingsController.SetLangDefault();
        }
    }
}
