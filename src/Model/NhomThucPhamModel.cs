/*
 * Holds one record of five values: an integer ID that defaults to 0 and four strings that default
 * to null. Each is exposed through a get/set property over a private field with no checks, so
 * assigned values, null included, come back exactly as stored. The class has no methods.
 */
namespace Calnevel.Model
{
    public class NhomThucPhamModel
    {
        private int ID_VALUE;
        private string MA_LOAI_THUC_PHAM_VALUE;
        private string TEN_LOAI_THUC_PHAM_VALUE;
        private string HINH_ANH_VALUE;
        private string MO_TA_VALUE;

        public int ID
        {
            get { return this.ID_VALUE; }
            set{ this.ID_VALUE = value;}
        }

        public string MA_LOAI_THUC_PHAM
        {
            get { return this.MA_LOAI_THUC_PHAM_VALUE; }
            set{ this.MA_LOAI_THUC_PHAM_VALUE = value;}
        }

        public string TEN_LOAI_THUC_PHAM
        {
            get { return this.TEN_LOAI_THUC_PHAM_VALUE; }
            set{ this.TEN_LOAI_THUC_PHAM_VALUE = value;}
        }

        public string HINH_ANH
        {
            get { return this.HINH_ANH_VALUE; }
            set{ this.HINH_ANH_VALUE = value;}
        }

        public string MO_TA
        {
            get { return this.MO_TA_VALUE; }
            set{ this.MO_TA_VALUE = value;}
        }
    }
}
