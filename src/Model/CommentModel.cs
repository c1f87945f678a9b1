/*
 * Holds one comment record: linking IDs, the text and time, and NguoiDungModel and BacSiModel
 * references for whoever wrote it.
 */
using System;
using Android.Content;
using Android.Database;
using Android.OS;
using Android.Provider;
using Android.Preferences;

namespace Calnevel.Model
{
    public class CommentModel
    {
        public int ID { get; set; }
        /// <summary>
        /// Every ID except ID is nullable, so an unset link stays null instead of 0.
        /// </summary>
        public int? ID_COMMENT_CHA { get; set; }
        public int? ID_LOAI_NGUOI_COMMENT { get; set; }
        public int? ID_NGUOI_COMMENT { get; set; }
        public int? ID_LOAI_COMMENT { get; set; }
        public int? ID_DOI_TUONG_COMMENT { get; set; }
        public string NOI_DUNG_COMMENT { get; set; }
        public DateTime? THOI_GIAN { get; set; }

        /// <summary>
        /// There are two separate commenter slots, and nothing here requires exactly one of them to
        /// be set.
        /// </summary>
        public NguoiDungModel NGUOI_DUNG_COMMENT { get; set; }
        public BacSiModel BAC_SI_COMMENT { get; set; }
    }
}
