/*
 * A data holder whose numeric fields are mostly nullable, so an absent value stays null instead of
 * being read as 0. Each property passes straight through to its private field with no checks.
 */
namespace Calnevel.Model
{
	public  class ThucPhamModel
	{
		private int id;
		private int iD_NHOM_THUC_PHAM;
		/// <summary>
		/// Nullable here, while ThucPhamChucNangModel and ThuocModel declare ID_CUA_HANG as a plain
		/// int.
		/// </summary>
		private int? iD_CUA_HANG;
		private string mA_THUC_PHAM;
		private string tEN_THUC_PHAM;
		/// <summary>
		/// An int? holds only whole numbers, so any fractional amount must be rounded before it is
		/// assigned.
		/// </summary>
		private int? kHOI_LUONG_DANH_DINH;
		private string hINH_ANH;
		private string mO_TA;
		/// <summary>
		/// These six double? values are stored independently; none of them is computed from the
		/// others.
		/// </summary>
		private double? nANG_LUONG_ENERGY;
		private double? nUOC_WATER;
		private double? dAM_PROTEIN;
		private double? bEO_LIPID;
		private double? bOT_GLUCID;
		private double? xO_CELLULOZA;

		public int ID{ get { return id; } set { id = value; } }
		public int ID_NHOM_THUC_PHAM{ get { return iD_NHOM_THUC_PHAM; } set { iD_NHOM_THUC_PHAM = value; } }
		public int? ID_CUA_HANG{ get { return iD_CUA_HANG; } set { iD_CUA_HANG = value; } }
		public string MA_THUC_PHAM{ get { return mA_THUC_PHAM; } set { mA_THUC_PHAM = value; } }
		public string TEN_THUC_PHAM{ get { return tEN_THUC_PHAM; } set { tEN_THUC_PHAM = value; } }
		public int? KHOI_LUONG_DANH_DINH{ get { return kHOI_LUONG_DANH_DINH; } set { kHOI_LUONG_DANH_DINH = value; } }
		public string HINH_ANH{ get { return hINH_ANH; } set { hINH_ANH = value; } }
		public string MO_TA{ get { return mO_TA; } set { mO_TA = value; } }
		public double? NANG_LUONG_ENERGY { get { return nANG_LUONG_ENERGY; } set { nANG_LUONG_ENERGY = value; } }
		public double? NUOC_WATER{ get { return nUOC_WATER; } set { nUOC_WATER = value; } }
		public double? DAM_PROTEIN{ get { return dAM_PROTEIN; } set { dAM_PROTEIN = value; } }
		public double? BEO_LIPID{ get { return bEO_LIPID; } set { bEO_LIPID = value; } }
		public double? BOT_GLUCID{ get { return bOT_GLUCID; } set { bOT_GLUCID = value; } }
		public double? XO_CELLULOZA{ get { return xO_CELLULOZA; } set { xO_CELLULOZA = value; } }		
	}
}
