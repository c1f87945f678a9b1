using System;
using System.Collections.Generic;
using System.Linq;
using Calnevel.Model;

namespace Calnevel
{
    class Variables
    {
        /// <summary>
        /// Day numbers start at Sunday = 0, unlike java.util.Calendar, where Sunday is 1.
        /// </summary>
        public const int SUNDAY = 0;
        public const int MONDAY = SUNDAY + 1;
        public const int TUESDAY = SUNDAY + 2;
        public const int WEDNESDAY = SUNDAY + 3;
        public const int THURSDAY = SUNDAY + 4;
        public const int FRIDAY = SUNDAY + 5;
        public const int SATURDAY = SUNDAY + 6;

        /*
        Check máy sống trên Web hay localhost.
        Lưu ý: Phải đổi BaseUrl và BaseUrlLocal trong file AssemblyInfo.cs (Dependent Assemblies)
         */
        public static string BaseUrl = Environment.GetEnvironmentVariable("API_BASE_URL") ?? "http://api.healthapp.example/";
        public static string BaseUrlLocal = "http://192.168.1.94/zinmedapi/";

        /// <summary>
        /// Các loại từ điển
        /// </summary>
        public enum IdLoaiTuDien : int
        {
            IdLoaiChiSo = 16
        }

        /// <summary>
        /// Các từ điển chỉ số
        /// </summary>
        public enum IdTuDienChiSo : int
        {
            /// <summary>
            /// General = -1 is outside the dictionary range and marks no specific index.
            /// </summary>
            General = -1,
            Glucose = 8,                   // Chỉ số glucose
            Insulin = 9,                   // Chỉ số insulin
            Carbohydrate = 10,             // Chỉ số tinh bột

            NhipTim = 11,                  // Chỉ số nhịp tim
            HuyetAp = 12,                  // Chỉ số huyết áp
            MucDoVanDong = 13,             // Chỉ số mức độ vận động
            ThoiGianVanDong = 14,          // Chỉ số thời gian vận động
            LuongCaloDotChay = 15,         // Chỉ số lượng calo đốt cháy
            GhiChu = 16,                    // Chỉ số ghi chú
        }

        /// <summary>
        /// Flags for data retrieved from server
        /// </summary>
        public enum CalnevelFlags
        {
            NETWORK_ERROR = 0
        }

        /// <summary>
        /// Danh sách menu bên trái
        /// </summary>
        public static List<MenuItem> MENU_ITEMS = new List<MenuItem>();

        public static NguoiDungModel user = new NguoiDungModel();
        public static TinTucModel newsDetails = new TinTucModel();
        public static BacSiModel doctor = new BacSiModel();
        public static PhongkhamModel clinic = new PhongkhamModel();
        public static List<TinTucModel> postList = new List<TinTucModel>();

        /// <summary>
        /// Starts false and is only true once some code sets it; it is not refreshed automatically.
        /// </summary>
        public static bool isOnline = false;
        public static bool FIRST_TIME = true;
        public static int LangId = 0;
    }
}
