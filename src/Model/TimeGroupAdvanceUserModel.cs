/*
 * Pairs a nullable DateTime with an int Count, which defaults to 0.
 */
using System;

namespace Calnevel.Model
{
	public  class TimeGroupAdvanceUserModel
	{
		private DateTime? dateTimeGroup;
		private int count;

		public DateTime? DateTimeGroup { get { return dateTimeGroup; } set { dateTimeGroup = value; } }
		public int Count{ get { return count; } set { count = value; } }
	}
}
