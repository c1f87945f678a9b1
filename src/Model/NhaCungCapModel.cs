/*
 * Holds one record as a plain mutable bag of 22 values. Each public property reads and writes its
 * own private backing field with no validation, conversion or change notification, so whatever a
 * caller assigns, null included, comes back unchanged. There are no methods and no state shared
 * between instances, and only the implicit constructor exists, so properties can be set in any
 * order. KINH_DO, VI_DO and RATING are nullable doubles, the other numbers are integers, and the
 * strings start as null.
 */
namespace Calnevel.Model
{
    public class NhaCungCapModel
    {
        /// <summary>
        /// ID is the only non-nullable number, so an instance that was never given one reports 0
        /// rather than null.
        /// </summary>
        private int ID_VALUE;
        /// <summary>
        /// Nullable int: null means no value was set, which stays distinct from an explicit 0.
        /// </summary>
        private int? ID_LOAI_NCC_VALUE;
        /// <summary>
        /// All string fields start as null, and nothing trims them or checks their length or
        /// format.
        /// </summary>
        private string MA_NCC_VALUE;
        private string TEN_NCC_VALUE;
        private string TEN_CHU_NCC_VALUE;
        /// <summary>
        /// The five nullable ints from here to ID_DUONG_VALUE are plain numbers. Nothing in this
        /// class checks that they agree with each other or refer to anything that exists.
        /// </summary>
        private int? ID_QUOC_GIA_VALUE;
        private int? ID_TINH_VALUE;
        private int? ID_QUAN_HUYEN_VALUE;
        private int? ID_PHUONG_XA_VALUE;
        private int? ID_DUONG_VALUE;
        private string SO_NHA_VALUE;
        /// <summary>
        /// These nullable doubles accept any value, NaN and infinities included, with no range
        /// check.
        /// </summary>
        private double? KINH_DO_VALUE;
        private double? VI_DO_VALUE;
            private string HINH_ANH_VALUE;
        private string SO_CO_DINH_VALUE;
        private string SO_DI_DONG_VALUE;
        private string EMAIL_VALUE;
        private string MO_TA_VALUE;
        /// <summary>
        /// RATING is a nullable double here, but RatingModel stores its RATING as a nullable int,
        /// so copying a value from this class into that one needs an explicit conversion.
        /// </summary>
        private double? RATING_VALUE;
        private string WEBSITE_VALUE;
        private string FACEBOOK_VALUE;
        private string GMAIL_VALUE;

        public int ID
        {
            get { return this.ID_VALUE; }
            set{ this.ID_VALUE = value;}
        }

        public int? ID_LOAI_NCC
        {
            get { return this.ID_LOAI_NCC_VALUE; }
            set{ this.ID_LOAI_NCC_VALUE = value;}
        }

        public string MA_NCC
        {
            get { return this.MA_NCC_VALUE; }
            set{ this.MA_NCC_VALUE = value;}
        }

        public string TEN_NCC
        {
            get { return this.TEN_NCC_VALUE; }
            set{ this.TEN_NCC_VALUE = value;}
        }

        public string TEN_CHU_NCC
        {
            get { return this.TEN_CHU_NCC_VALUE; }
            set{ this.TEN_CHU_NCC_VALUE = value;}
        }

        public int? ID_QUOC_GIA
        {
            get { return this.ID_QUOC_GIA_VALUE; }
            set{ this.ID_QUOC_GIA_VALUE = value;}
        }

        public int? ID_TINH
        {
            get { return this.ID_TINH_VALUE; }
            set{ this.ID_TINH_VALUE = value;}
        }

        public int? ID_QUAN_HUYEN
        {
            get { return this.ID_QUAN_HUYEN_VALUE; }
            set{ this.ID_QUAN_HUYEN_VALUE = value;}
        }

        public int? ID_PHUONG_XA
        {
            get { return this.ID_PHUONG_XA_VALUE; }
            set{ this.ID_PHUONG_XA_VALUE = value;}
        }

        public int? ID_DUONG
        {
            get { return this.ID_DUONG_VALUE; }
            set{ this.ID_DUONG_VALUE = value;}
        }

        public string SO_NHA
        {
            get { return this.SO_NHA_VALUE; }
            set{ this.SO_NHA_VALUE = value;}
        }

        public double? KINH_DO
        {
            get { return this.KINH_DO_VALUE; }
            set{ this.KINH_DO_VALUE = value;}
        }

        public double? VI_DO
        {
            get { return this.VI_DO_VALUE; }
            set{ this.VI_DO_VALUE = value;}
        }

        public string HINH_ANH
        {
            get { return this.HINH_ANH_VALUE; }
            set{ this.HINH_ANH_VALUE = value;}
        }

        public string SO_CO_DINH
        {
            get { return this.SO_CO_DINH_VALUE; }
            set{ this.SO_CO_DINH_VALUE = value;}
        }

        public string SO_DI_DONG
        {
            get { return this.SO_DI_DONG_VALUE; }
            set{ this.SO_DI_DONG_VALUE = value;}
        }

        public string EMAIL
        {
            get { return this.EMAIL_VALUE; }
            set{ this.EMAIL_VALUE = value;}
        }

        public string MO_TA
        {
            get { return this.MO_TA_VALUE; }
            set{ this.MO_TA_VALUE = value;}
        }

        public double? RATING
        {
            get { return this.RATING_VALUE; }
            set{ this.RATING_VALUE = value;}
        }

        public string WEBSITE
        {
            get { return this.WEBSITE_VALUE; }
            set{ this.WEBSITE_VALUE = value;}
        }

        public string FACEBOOK
        {
            get { return this.FACEBOOK_VALUE; }
            set{ this.FACEBOOK_VALUE = value;}
        }

        public string GMAIL
        {
            get { return this.GMAIL_VALUE; }
            set{ this.GMAIL_VALUE = value;}
        }
    }
}
