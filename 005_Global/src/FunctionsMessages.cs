namespace Global
{
	using System;
	using System.Threading;
	using System.Windows.Forms;

	/// <summary>
	/// Shows the program's error messages: the text, a title naming the kind of error, and where it
	/// happened.
	/// </summary>
	public class FunctionsMessages
	{
		public FunctionsMessages()
		{
		}

		public void DisplayError(string sMessage, string sTitle, string sWhere)
		{
			MessageBox.Show(sMessage + Environment.NewLine + Environment.NewLine + "(" + sWhere + ")", sTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		/// <summary>
		/// Handles an exception that reached the UI thread, so the program shows it and goes on.
		/// </summary>
		public void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
		{
			DisplayError(e.Exception.Message, "General Error", e.Exception.TargetSite == null ? e.Exception.Source : e.Exception.TargetSite.Name);
		}
	}
}
