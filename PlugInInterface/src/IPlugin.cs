using System.Windows.Forms;
using Advantage.Data.Provider;

namespace PlugInInterface
{
	/// <summary>
	/// What a plug-in in the CUSTOM folder beside MIS.exe implements. frmMain routes each by its
	/// TypePlugin: MEMBERINFO (the member's additional info, kept in the MemberInfo table),
	/// COMPANYINFO (the company's additional info, opened from the company screen), REPORT (a
	/// report added to the Reports menu) and ADDITIONAL_AMOUNT (switches the additional amount
	/// of the settlement download on).
	/// </summary>
	public interface IPlugin
	{
		string TypePlugin { get; }

		/// <summary>
		/// The plug-in's window: its Text names it in the menus, and MIS shows it with ShowDialog.
		/// </summary>
		Form MainInterface { get; }

		/// <summary>
		/// The open main connection of MIS, handed over when the plug-in is loaded.
		/// </summary>
		AdsConnection Connection { get; set; }
	}
}
