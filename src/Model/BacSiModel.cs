/*
 * Holds one BacSiModel record as plain settable properties. Deriving from Java.Lang.Object and
 * implementing Java.IO.ISerializable lets an instance go to Android APIs that accept a Java
 * serializable object, such as Intent extras.
 */
using System;
using Android.Content;
using Android.Database;
using Android.OS;
using Android.Provider;
using Android.Preferences;
using Java.IO;

namespace Calnevel.Model
{
    public class BacSiModel
    : Java.Lang.Object, ISerializable
    {
        public int ID { get; set; }
        public string CALNEVEL_ID { get; set; }
        public string TAI_KHOAN { get; set; }
        public string MAT_KHAU { get; set; }
        public string HO_TEN { get; set; }
        public string GIOI_TINH { get; set; }
        /// <summary>
        /// The five location IDs are nullable ints, so an unset value stays null rather than
        /// becoming 0.
        /// </summary>
        public int? ID_QUOC_GIA { get; set; }
        public int? ID_TINH { get; set; }
        public int? ID_QUAN_HUYEN { get; set; }
        public int? ID_PHUONG_XA { get; set; }
        public int? ID_DUONG { get; set; }
        public string SO_NHA { get; set; }
        public string ANH_DAI_DIEN { get; set; }
        /// <summary>
        /// NGAY_SINH and RATING are also nullable, while ID is a plain int that defaults to 0.
        /// </summary>
        public DateTime? NGAY_SINH { get; set; }
        public string GMAIL { get; set; }
        public string FACEBOOK { get; set; }
        public string SO_DI_DONG { get; set; }
        public string SO_CO_DINH { get; set; }
        public string CHUYEN_KHOA { get; set; }
        public string MO_TA { get; set; }
        public double? RATING { get; set; }
    }
}
