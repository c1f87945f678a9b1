using System;

namespace TimeZoneHelper
{
    /// <summary>
    /// Times in the app's time zone, Vietnam's: UTC+7 with no daylight saving.
    /// </summary>
    public class TimeZoneHelper
    {
        private static readonly TimeZoneInfo VietnamTimeZone =
            TimeZoneInfo.CreateCustomTimeZone("SE Asia Standard Time", TimeSpan.FromHours(7), "(UTC+07:00) Hà Nội", "Giờ Việt Nam");

        public static DateTime DateTimeNow()
        {
            return DateTimeLocal(DateTime.UtcNow);
        }

        /// <summary>
        /// A time of unspecified kind is taken as the phone's local time.
        /// </summary>
        public static DateTime DateTimeLocal(DateTime dateTime)
        {
            return DateTime.SpecifyKind(TimeZoneInfo.ConvertTime(dateTime, VietnamTimeZone), DateTimeKind.Unspecified);
        }
    }
}
