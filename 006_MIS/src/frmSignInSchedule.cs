using System;

namespace MIS
{
	/// <summary>
	/// Front-desk class sign-in for a scanned member (Options UseSchedule): the classes of today
	/// that the member's memberships allow, signed in at the time of the scan. It is the
	/// back-dated frmSignInScheduleCustom with today's date and the current time; Member is null
	/// when the ID matched no member, OK means signed in, Yes means the member link was clicked.
	/// </summary>
	public class frmSignInSchedule : frmSignInScheduleCustom
	{
		public frmSignInSchedule(int memberId, string connectionString)
			: base(memberId, connectionString, DateTime.Today, DateTime.Now)
		{
		}
	}
}
