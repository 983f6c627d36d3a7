namespace MIS
{
	/// <summary>
	/// Strongly-typed resource class for looking up localized strings.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCode]
	internal class LangRes
	{
		private static global::System.Resources.ResourceManager resourceMan;

		private static global::System.Globalization.CultureInfo resourceCulture;

		internal LangRes()
		{
		}

		/// <summary>
		/// Returns the cached ResourceManager instance used by this class.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(resourceMan, null))
				{
					resourceMan = new global::System.Resources.ResourceManager("MIS.LangRes", typeof(LangRes).Assembly);
				}
				return resourceMan;
			}
		}

		/// <summary>
		/// Overrides the current thread's CurrentUICulture for all resource lookups.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Globalization.CultureInfo Culture
		{
			get { return resourceCulture; }
			set { resourceCulture = value; }
		}

		private static string Lookup(string name)
		{
			return ResourceManager.GetString(name, resourceCulture);
		}

		internal static string IDS_ABOUT_MIS { get { return Lookup("IDS_ABOUT_MIS"); } }
		internal static string IDS_ACCOUNTS_RECEIVABLES { get { return Lookup("IDS_ACCOUNTS_RECEIVABLES"); } }
		internal static string IDS_ACTIVE { get { return Lookup("IDS_ACTIVE"); } }
		internal static string IDS_ADD_MEMBER { get { return Lookup("IDS_ADD_MEMBER"); } }
		internal static string IDS_ALL { get { return Lookup("IDS_ALL"); } }
		internal static string IDS_ALL_RELATED { get { return Lookup("IDS_ALL_RELATED"); } }
		internal static string IDS_AREA_CODE { get { return Lookup("IDS_AREA_CODE"); } }
		internal static string IDS_AUTO_SCAN { get { return Lookup("IDS_AUTO_SCAN"); } }
		internal static string IDS_CANCEL { get { return Lookup("IDS_CANCEL"); } }
		internal static string IDS_CLEAR_AUTO_SCAN { get { return Lookup("IDS_CLEAR_AUTO_SCAN"); } }
		internal static string IDS_CLEAR_SCAN { get { return Lookup("IDS_CLEAR_SCAN"); } }
		internal static string IDS_COMPANY_INFO { get { return Lookup("IDS_COMPANY_INFO"); } }
		internal static string IDS_COMPANY_USES_CONTRACT { get { return Lookup("IDS_COMPANY_USES_CONTRACT"); } }
		internal static string IDS_COMPUTER_HAS_INTERNET { get { return Lookup("IDS_COMPUTER_HAS_INTERNET"); } }
		internal static string IDS_CONFIRM_DELETE { get { return Lookup("IDS_CONFIRM_DELETE"); } }
		internal static string IDS_CONNECTION { get { return Lookup("IDS_CONNECTION"); } }
		internal static string IDS_CONNECTION_PATH_NOT_FOUND { get { return Lookup("IDS_CONNECTION_PATH_NOT_FOUND"); } }
		internal static string IDS_CONTENTS { get { return Lookup("IDS_CONTENTS"); } }
		internal static string IDS_CONTRACT { get { return Lookup("IDS_CONTRACT"); } }
		internal static string IDS_CONTRACTS { get { return Lookup("IDS_CONTRACTS"); } }
		internal static string IDS_CREATE_BACKUP { get { return Lookup("IDS_CREATE_BACKUP"); } }
		internal static string IDS_DATABASE_CONNECTION { get { return Lookup("IDS_DATABASE_CONNECTION"); } }
		internal static string IDS_DATE_COMPARISONS { get { return Lookup("IDS_DATE_COMPARISONS"); } }
		internal static string IDS_DELETE { get { return Lookup("IDS_DELETE"); } }
		internal static string IDS_DEVICE { get { return Lookup("IDS_DEVICE"); } }
		internal static string IDS_DO_NOT_APPLY { get { return Lookup("IDS_DO_NOT_APPLY"); } }
		internal static string IDS_DOWNLOAD_URL { get { return Lookup("IDS_DOWNLOAD_URL"); } }
		internal static string IDS_DOWNLOAD_VALIDATE { get { return Lookup("IDS_DOWNLOAD_VALIDATE"); } }
		internal static string IDS_EDIT { get { return Lookup("IDS_EDIT"); } }
		internal static string IDS_ENGLISH { get { return Lookup("IDS_ENGLISH"); } }
		internal static string IDS_ENTER_LICENSE { get { return Lookup("IDS_ENTER_LICENSE"); } }
		internal static string IDS_EXIT { get { return Lookup("IDS_EXIT"); } }
		internal static string IDS_FILE { get { return Lookup("IDS_FILE"); } }
		internal static string IDS_FILTER { get { return Lookup("IDS_FILTER"); } }
		internal static string IDS_FINGERPRINT_READER { get { return Lookup("IDS_FINGERPRINT_READER"); } }
		internal static string IDS_FIRST_NAME { get { return Lookup("IDS_FIRST_NAME"); } }
		internal static string IDS_FIRST_PAYMENT_DUE { get { return Lookup("IDS_FIRST_PAYMENT_DUE"); } }
		internal static string IDS_FIXED_EXPIRATION { get { return Lookup("IDS_FIXED_EXPIRATION"); } }
		internal static string IDS_FROZEN { get { return Lookup("IDS_FROZEN"); } }
		internal static string IDS_GENERAL { get { return Lookup("IDS_GENERAL"); } }
		internal static string IDS_GRACE_PERIOD { get { return Lookup("IDS_GRACE_PERIOD"); } }
		internal static string IDS_HELP { get { return Lookup("IDS_HELP"); } }
		internal static string IDS_INACTIVE { get { return Lookup("IDS_INACTIVE"); } }
		internal static string IDS_INVALID_PASSWORD { get { return Lookup("IDS_INVALID_PASSWORD"); } }
		internal static string IDS_INVENTORY { get { return Lookup("IDS_INVENTORY"); } }
		internal static string IDS_INVOICE { get { return Lookup("IDS_INVOICE"); } }
		internal static string IDS_LANGUAGE { get { return Lookup("IDS_LANGUAGE"); } }
		internal static string IDS_LAST_NAME { get { return Lookup("IDS_LAST_NAME"); } }
		internal static string IDS_LATE_FEE { get { return Lookup("IDS_LATE_FEE"); } }
		internal static string IDS_LOG_USER_OFF { get { return Lookup("IDS_LOG_USER_OFF"); } }
		internal static string IDS_LOGGED_OFF { get { return Lookup("IDS_LOGGED_OFF"); } }
		internal static string IDS_LOGIN { get { return Lookup("IDS_LOGIN"); } }
		internal static string IDS_LOGOFF { get { return Lookup("IDS_LOGOFF"); } }
		internal static string IDS_MEMBER_COMMENTS { get { return Lookup("IDS_MEMBER_COMMENTS"); } }
		internal static string IDS_MEMBER_CONTRACTS { get { return Lookup("IDS_MEMBER_CONTRACTS"); } }
		internal static string IDS_MEMBER_EXPIRATION { get { return Lookup("IDS_MEMBER_EXPIRATION"); } }
		internal static string IDS_MEMBER_ID { get { return Lookup("IDS_MEMBER_ID"); } }
		internal static string IDS_MEMBER_LIST { get { return Lookup("IDS_MEMBER_LIST"); } }
		internal static string IDS_MEMBER_NOT_FOUND { get { return Lookup("IDS_MEMBER_NOT_FOUND"); } }
		internal static string IDS_MEMBER_SIGNINS { get { return Lookup("IDS_MEMBER_SIGNINS"); } }
		internal static string IDS_MEMBERSHIP_RATE_TAXABLE { get { return Lookup("IDS_MEMBERSHIP_RATE_TAXABLE"); } }
		internal static string IDS_MEMBERSHIP_RATES { get { return Lookup("IDS_MEMBERSHIP_RATES"); } }
		internal static string IDS_MIS_DOWNLOAD_PAGE { get { return Lookup("IDS_MIS_DOWNLOAD_PAGE"); } }
		internal static string IDS_NEW { get { return Lookup("IDS_NEW"); } }
		internal static string IDS_NEW_MEMBERS { get { return Lookup("IDS_NEW_MEMBERS"); } }
		internal static string IDS_OK { get { return Lookup("IDS_OK"); } }
		internal static string IDS_OPTIONS { get { return Lookup("IDS_OPTIONS"); } }
		internal static string IDS_OVERALL_STATS { get { return Lookup("IDS_OVERALL_STATS"); } }
		internal static string IDS_PHONE { get { return Lookup("IDS_PHONE"); } }
		internal static string IDS_PURCHASE_ITEMS { get { return Lookup("IDS_PURCHASE_ITEMS"); } }
		internal static string IDS_QUICK_ACCESS { get { return Lookup("IDS_QUICK_ACCESS"); } }
		internal static string IDS_RAS { get { return Lookup("IDS_RAS"); } }
		internal static string IDS_REFRESH { get { return Lookup("IDS_REFRESH"); } }
		internal static string IDS_REPORTS { get { return Lookup("IDS_REPORTS"); } }
		internal static string IDS_RESTORE_BACKUP { get { return Lookup("IDS_RESTORE_BACKUP"); } }
		internal static string IDS_RESTORE_SUCCES_DATA { get { return Lookup("IDS_RESTORE_SUCCES_DATA"); } }
		internal static string IDS_RESTORE_SUCCESS { get { return Lookup("IDS_RESTORE_SUCCESS"); } }
		internal static string IDS_SALES_TAX { get { return Lookup("IDS_SALES_TAX"); } }
		internal static string IDS_SEARCH { get { return Lookup("IDS_SEARCH"); } }
		internal static string IDS_SEARCH_HELP { get { return Lookup("IDS_SEARCH_HELP"); } }
		internal static string IDS_SIGNINS { get { return Lookup("IDS_SIGNINS"); } }
		internal static string IDS_SPANISH { get { return Lookup("IDS_SPANISH"); } }
		internal static string IDS_STATISTICS { get { return Lookup("IDS_STATISTICS"); } }
		internal static string IDS_TAXABLE { get { return Lookup("IDS_TAXABLE"); } }
		internal static string IDS_TOOLS { get { return Lookup("IDS_TOOLS"); } }
		internal static string IDS_TYPE { get { return Lookup("IDS_TYPE"); } }
		internal static string IDS_USER { get { return Lookup("IDS_USER"); } }
		internal static string IDS_VIEW { get { return Lookup("IDS_VIEW"); } }
	}
}
