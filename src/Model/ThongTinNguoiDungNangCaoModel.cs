/*
 * Holds one record of META_KEY, META_NAME and META_VALUE strings with a description and an
 * optional time, linked to a user both by a nullable id and by an object reference. Each property
 * reads and writes its private field directly, with no checks.
 */
using System;
namespace Calnevel.Model
{	
	public  class ThongTinNguoiDungNangCaoModel
	{
		private int id;
		private int? iD_NGUOI_DUNG;
		/// <summary>
		/// Kept apart from iD_NGUOI_DUNG: setting either one leaves the other unchanged, so the two
		/// can disagree.
		/// </summary>
		private NguoiDungModel nGUOI_DUNG;
		private string mETA_KEY;
		private string mETA_NAME;
		private string mETA_VALUE;
		private string mO_TA;
		private DateTime? tHOI_GIAN;

		public int ID{ get { return id; } set { id = value; } }
		public int? ID_NGUOI_DUNG{ get { return iD_NGUOI_DUNG; } set { iD_NGUOI_DUNG = value; } }
		public NguoiDungModel NGUOI_DUNG{ get { return nGUOI_DUNG; } set { nGUOI_DUNG = value; } }
		public string META_KEY{ get { return mETA_KEY; } set { mETA_KEY = value; } }
		public string META_NAME{ get { return mETA_NAME; } set { mETA_NAME = value; } }
		public string META_VALUE{ get { return mETA_VALUE; } set { mETA_VALUE = value; } }
		public string MO_TA{ get { return mO_TA; } set { mO_TA = value; } }
		public DateTime? THOI_GIAN{ get { return tHOI_GIAN; } set { tHOI_GIAN = value; } }	

	}
}
