/*
 * Plain data holder: each property passes straight through to its private field, with no
 * validation or derived values.
 */
namespace Calnevel.Model
{
	public  class ThucPhamChucNangModel
	{
		private int id;
		/// <summary>
		/// Non-nullable, so an unset id reads as 0 and cannot be told apart from a real id of 0.
		/// </summary>
		private int iD_CUA_HANG;
		private int iD_NHOM_THUC_PHAM_CHUC_NANG;
		private string mA_THUC_PHAM_CHUC_NANG;
		private string tEN_THUC_PHAM_CHUC_NANG;
		private string hINH_ANH;
		private string cONG_DUNG;
		private string lIEU_DUNG;
		private string dOI_TUONG_SU_DUNG;
		private string xUAT_XU;
		private string nHA_SAN_XUAT;
		/// <summary>
		/// Decimal keeps base-10 amounts exact, and null marks a missing value, which is distinct
		/// from 0.
		/// </summary>
		private decimal? gIA_TIEN;
		/// <summary>
		/// Null here means no value; consumers must handle that case before doing any arithmetic.
		/// </summary>
		private double? rATING;

		public int ID{ get { return id; } set { id = value; } }
		public int ID_CUA_HANG{ get { return iD_CUA_HANG; } set { iD_CUA_HANG = value; } }
		public int ID_NHOM_THUC_PHAM_CHUC_NANG{ get { return iD_NHOM_THUC_PHAM_CHUC_NANG; } set { iD_NHOM_THUC_PHAM_CHUC_NANG = value; } }
		public string MA_THUC_PHAM_CHUC_NANG{ get { return mA_THUC_PHAM_CHUC_NANG; } set { mA_THUC_PHAM_CHUC_NANG = value; } }
		public string TEN_THUC_PHAM_CHUC_NANG{ get { return tEN_THUC_PHAM_CHUC_NANG; } set { tEN_THUC_PHAM_CHUC_NANG = value; } }
		public string HINH_ANH{ get { return hINH_ANH; } set { hINH_ANH = value; } }
		public string CONG_DUNG{ get { return cONG_DUNG; } set { cONG_DUNG = value; } }
		public string LIEU_DUNG{ get { return lIEU_DUNG; } set { lIEU_DUNG = value; } }
		public string DOI_TUONG_SU_DUNG{ get { return dOI_TUONG_SU_DUNG; } set { dOI_TUONG_SU_DUNG = value; } }
		public string XUAT_XU{ get { return xUAT_XU; } set { xUAT_XU = value; } }
		public string NHA_SAN_XUAT{ get { return nHA_SAN_XUAT; } set { nHA_SAN_XUAT = value; } }
		public decimal? GIA_TIEN{ get { return gIA_TIEN; } set { gIA_TIEN = value; } }
		public double? RATING{ get { return rATING; } set { rATING = value; } }	

	}
}
