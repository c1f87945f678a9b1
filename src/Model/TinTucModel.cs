/*
 * Holds one item with its creator, group, text fields, counters, language and an attached comment
 * list. Each property reads and writes its private field directly, so no value is validated or
 * derived from another.
 */
using System;
using System.Collections.Generic;

namespace Calnevel.Model
{
	public  class TinTucModel
	{
		private int id;
		private int? iD_LOAI_NGUOI_TAO;
		private int iD_NGUOI_TAO;
		/// <summary>
		/// Stored separately from iD_NGUOI_TAO; changing one does not update the other.
		/// </summary>
		private string hO_TEN;
		private int iD_NHOM_TIN;
		private string tIEU_DE;
		private string mO_TA;
		private string nOI_DUNG;
		private string aNH_DAI_DIEN;
		/// <summary>
		/// Non-nullable, so an item built without a date carries DateTime.MinValue.
		/// </summary>
		private DateTime nGAY_TAO;
		private int? lUOT_CHIA_SE;
		private string hIEN_THI_YN;
		private double? rATING;
		private int? lUOT_XEM;
		/// <summary>
		/// Null until assigned; the getter returns the same list instance, so callers who add to it
		/// change this model's list.
		/// </summary>
		private List<CommentModel> lIST_COMMENTS;
		/// <summary>
		/// The id and TEN_NGON_NGU are stored independently and are not kept consistent with each
		/// other.
		/// </summary>
		private int? iD_NGON_NGU;
		private string tEN_NGON_NGU;

		public int ID{ get { return id; } set { id = value; } }
		public int? ID_LOAI_NGUOI_TAO{ get { return iD_LOAI_NGUOI_TAO; } set { iD_LOAI_NGUOI_TAO = value; } }
		public int ID_NGUOI_TAO{ get { return iD_NGUOI_TAO; } set { iD_NGUOI_TAO = value; } }
		public string HO_TEN{ get { return hO_TEN; } set { hO_TEN = value; } }
		public int ID_NHOM_TIN{ get { return iD_NHOM_TIN; } set { iD_NHOM_TIN = value; } }
		public string TIEU_DE{ get { return tIEU_DE; } set { tIEU_DE = value; } }
		public string MO_TA{ get { return mO_TA; } set { mO_TA = value; } }
		public string NOI_DUNG{ get { return nOI_DUNG; } set { nOI_DUNG = value; } }
		public string ANH_DAI_DIEN{ get { return aNH_DAI_DIEN; } set { aNH_DAI_DIEN = value; } }
		public DateTime NGAY_TAO{ get { return nGAY_TAO; } set { nGAY_TAO = value; } }
		public int? LUOT_CHIA_SE{ get { return lUOT_CHIA_SE; } set { lUOT_CHIA_SE = value; } }
		public string HIEN_THI_YN{ get { return hIEN_THI_YN; } set { hIEN_THI_YN = value; } }
		public double? RATING{ get { return rATING; } set { rATING = value; } }
		public int? LUOT_XEM{ get { return lUOT_XEM; } set { lUOT_XEM = value; } }		
		public List<CommentModel> LIST_COMMENTS{ get { return lIST_COMMENTS; } set { lIST_COMMENTS = value; } }
		public int? ID_NGON_NGU{ get { return iD_NGON_NGU; } set { iD_NGON_NGU = value; } }
		public string TEN_NGON_NGU{ get { return tEN_NGON_NGU; } set { tEN_NGON_NGU = value; } }
	}
}
