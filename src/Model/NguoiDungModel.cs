/*
 * Holds one NguoiDungModel record as settable properties. Like BacSiModel, it can be passed as a
 * Java serializable object through Java.Lang.Object and Java.IO.ISerializable.
 */
using Android.Content;
using Android.Database;
using Android.Graphics;
using Android.OS;
using Android.Preferences;
using Android.Provider;
using Android.Widget;
using Java.IO;
using System;

namespace Calnevel.Model
{
    public class NguoiDungModel 
    : Java.Lang.Object, ISerializable
    {
        public int ID { get; set; }
        /// <summary>
        /// This is a non-nullable int, so an unset value reads as 0, unlike the nullable location
        /// IDs below.
        /// </summary>
        public int ID_NHOM_NGUOI_DUNG { get; set; }
        public string CALNEVEL_ID { get; set; }
        public string TAI_KHOAN { get; set; }
        public string MAT_KHAU { get; set; }
        public string HO_TEN { get; set; }
        public string GIOI_TINH { get; set; }
        public int? ID_QUOC_GIA { get; set; }
        public int? ID_TINH { get; set; }
        public int? ID_QUAN_HUYEN { get; set; }
        public int? ID_PHUONG_XA { get; set; }
        public int? ID_DUONG { get; set; }
        public string SO_NHA { get; set; }
        public string ANH_DAI_DIEN { get; set; }
        public DateTime? NGAY_SINH { get; set; }
        /// <summary>
        /// CAN_NANG, CHIEU_CAO, BMI and BMR are all strings, so nothing here computes or checks
        /// them, and any arithmetic needs parsing first.
        /// </summary>
        public string CAN_NANG { get; set; }
        public string CHIEU_CAO { get; set; }
        public string BMI { get; set; }
        public string BMR { get; set; }
        public string GMAIL { get; set; }
        public string FACEBOOK { get; set; }
        public string SDT { get; set; }
        /// <summary>
        /// This is a non-nullable DateTime, so an unset value is DateTime.MinValue rather than
        /// null.
        /// </summary>
        public DateTime NGAY_TAO { get; set; }
        public string MO_TA { get; set; }
        /// <summary>
        /// This is nullable, so null keeps "no value" distinct from a score of 0.
        /// </summary>
        public double? DIEM_MANG_XA_HOI { get; set; }
    }
}
