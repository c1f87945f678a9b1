/*
 * Data holder with pass-through properties and no validation; only the price and the rating can be
 * null.
 */
namespace Calnevel.Model
{
	public class ThuocModel
	{
		private int id;
		/// <summary>
		/// Plain ints default to 0 when unset, so a missing group id or store id reads as 0.
		/// </summary>
		private int iD_NHOM_THUOC;
		private int iD_CUA_HANG;
		private string mA_THUOC;
		private string tEN_THUOC;
		private string mO_TA;
		private string hINH_ANH;
		private string cONG_DUNG;
		private string xUAT_XU;
		private string nHA_SAN_XUAT;
		/// <summary>
		/// Decimal keeps the price exact in base 10; null means no price was set.
		/// </summary>
		private decimal? gIA_TIEN_THAM_KHAO;
		private double? rATING;

		public int ID{ get { return id; } set { id = value; } }
		public int ID_NHOM_THUOC{ get { return iD_NHOM_THUOC; } set { iD_NHOM_THUOC = value; } }
		public int ID_CUA_HANG{ get { return iD_CUA_HANG; } set { iD_CUA_HANG = value; } }
		public string MA_THUOC{ get { return mA_THUOC; } set { mA_THUOC = value; } }
		public string TEN_THUOC{ get { return tEN_THUOC; } set { tEN_THUOC = value; } }
		public string MO_TA{ get { return mO_TA; } set { mO_TA = value; } }
		public string HINH_ANH{ get { return hINH_ANH; } set { hINH_ANH = value; } }
		public string CONG_DUNG{ get { return cONG_DUNG; } set { cONG_DUNG = value; } }
		public string XUAT_XU{ get { return xUAT_XU; } set { xUAT_XU = value; } }
		public string NHA_SAN_XUAT{ get { return nHA_SAN_XUAT; } set { nHA_SAN_XUAT = value; } }
		public decimal? GIA_TIEN_THAM_KHAO{ get { return gIA_TIEN_THAM_KHAO; } set { gIA_TIEN_THAM_KHAO = value; } }
		public double? RATING{ get { return rATING; } set { rATING = value; } }
	}
}
