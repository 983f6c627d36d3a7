using System;

namespace MIS
{
	/// <summary>
	/// Walk-in class sign-in (Options UseSchedule): today's classes at their walk-in rate, signed
	/// in now. It is frmSignInScheduleWalkInCustom with today's date and the current time.
	/// </summary>
	public class frmSignInScheduleWalkIn : frmSignInScheduleWalkInCustom
	{
		public frmSignInScheduleWalkIn(string connectionString)
			: base(connectionString, DateTime.Today, DateTime.Now)
		{
		}
	}
}
