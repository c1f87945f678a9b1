/*
 * A sqlite-net row type: each public property maps to a column, and Id is a local key that SQLite
 * generates on insert, kept apart from ID_NGUOI_DUNG.
 */
using System;

using SQLite;
namespace Calnevel.Model
{    
    class SqliteUsers
    {
        /// <summary>
        /// Id stays 0 until the row is inserted; sqlite-net then writes the generated key back onto
        /// the object.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        public int ID_NGUOI_DUNG { get; set; }
        public string TYPE_LOGGEDIN { get; set; }
        public int ID_NHOM_NGUOI_DUNG { get; set; } 
        public string TAI_KHOAN { get; set; } 
        public string MAT_KHAU { get; set; } 
        public string HO_TEN { get; set; } 
        public string GIOI_TINH { get; set; } 
        public string ANH_DAI_DIEN { get; set; } 
        /// <summary>
        /// Non-nullable, so a row saved without a value carries DateTime.MinValue rather than null.
        /// </summary>
        public DateTime NGAY_SINH { get; set; } 
        public string CAN_NANG { get; set; } 
        public string CHIEU_CAO { get; set; }
        public string GMAIL { get; set; } 
        public string FACEBOOK { get; set; } 
        public DateTime NGAY_TAO { get; set; }
        public string BMI { get; set; }
        public string BMR { get; set; }
    }
}
