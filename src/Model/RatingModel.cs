/*
 * Holds one rating record: nullable integer references and score, an optional timestamp, and two
 * object references of types NguoiDungModel and BacSiModel. Each value is stored as given through
 * get/set properties with no validation. Nothing here ties the ID fields to the object references,
 * so the two can disagree, and either object may be null.
 */
using System;

namespace Calnevel.Model
{
    public class RatingModel
    {
        private int ID_VALUE;
        private int? ID_LOAI_NGUOI_RATING_VALUE;
        private int? ID_NGUOI_RATING_VALUE;
        private int? ID_LOAI_RATING_VALUE;
        /// <summary>
        /// RATING is a nullable int with no range check, so any integer is kept. Copying it into a
        /// model whose RATING is double? is exact for every int value.
        /// </summary>
        private int? RATING_VALUE;
        private int? ID_DOI_TUONG_RATING_VALUE;
        /// <summary>
        /// DateTime? keeps whatever Kind the caller supplies, and no conversion to local or UTC
        /// time happens here.
        /// </summary>
        private DateTime? THOI_GIAN_VALUE;
        private NguoiDungModel NGUOI_DUNG_RATING_VALUE;
        private BacSiModel BAC_SI_RATING_VALUE;

        public int ID
        {
            get { return this.ID_VALUE; }
            set{ this.ID_VALUE = value;}
        }

        public int? ID_LOAI_NGUOI_RATING
        {
            get { return this.ID_LOAI_NGUOI_RATING_VALUE; }
            set{ this.ID_LOAI_NGUOI_RATING_VALUE = value;}
        }

        public int? ID_NGUOI_RATING
        {
            get { return this.ID_NGUOI_RATING_VALUE; }
            set{ this.ID_NGUOI_RATING_VALUE = value;}
        }

        public int? ID_LOAI_RATING
        {
            get { return this.ID_LOAI_RATING_VALUE; }
            set { this.ID_LOAI_RATING_VALUE = value; }
        }

        public int? RATING
        {
            get { return this.RATING_VALUE; }
            set{ this.RATING_VALUE = value;}
        }

        public int? ID_DOI_TUONG_RATING
        {
            get { return this.ID_DOI_TUONG_RATING_VALUE; }
            set{ this.ID_DOI_TUONG_RATING_VALUE = value;}
        }

        public DateTime? THOI_GIAN
        {
            get { return this.THOI_GIAN_VALUE; }
            set{ this.THOI_GIAN_VALUE = value;}
        }

        public NguoiDungModel NGUOI_DUNG_RATING
        {
            get { return this.NGUOI_DUNG_RATING_VALUE; }
            set{ this.NGUOI_DUNG_RATING_VALUE = value;}
        }

        public BacSiModel BAC_SI_RATING
        {
            get { return this.BAC_SI_RATING_VALUE; }
            set{ this.BAC_SI_RATING_VALUE = value;}
        }
    }
}
