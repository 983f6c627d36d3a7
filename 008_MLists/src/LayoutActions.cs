/*
 * Manages named grid layouts of one type, stored as rows in ReportLayouts. LayoutOpen restores a
 * GridView from a saved blob along with its report title, font size and date range. LayoutSave and
 * LayoutSaveAs serialise the grid back into a blob with those same values. iLayoutID tracks the
 * loaded row and decides whether saving updates that row or inserts a new one through
 * LayoutSaveAs. bSkipToggle is true only while this class restores or refreshes the grid layout,
 * so code watching the grid can check it during those calls. The open and save methods return the
 * window title: the base title, plus the layout name in brackets when one is loaded.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.IO;
using Global;
using Advantage.Data.Provider;
using DevExpress.XtraGrid.Views.Grid;

namespace MLists
{
	public class LayoutActions
	{
		/// <summary>
		/// A value of -1 means no saved layout is loaded. LayoutOpen and LayoutSaveAs set it, and
		/// deleting the loaded layout resets it to -1.
		/// </summary>
		public int iLayoutID = -1;
		public bool bSkipToggle = false;
        private string sType = "";
        private string sTitle = "";
        /// <summary>
        /// The constructor and LayoutSettings store this upper-cased, but LayoutOpen takes the
        /// stored value as it is.
        /// </summary>
        public string sReportTitle = "";
        public int iFontSize = 8;
        /// <summary>
        /// Within this class only LayoutOpen assigns dFrom and dTo; both saves write whatever they
        /// currently hold.
        /// </summary>
        public DateTime dFrom;
        public DateTime dTo;
        private AdsConnection MAINCONNECTION;
        private GridView ViewGrid;

		public LayoutActions(string stype, string stitle, AdsConnection mainconnection, GridView viewgrid)
		{
			sType = stype;
			sTitle = stitle;
			sReportTitle = stitle.ToUpper();
			MAINCONNECTION = mainconnection;
			ViewGrid = viewgrid;
		}

		/// <summary>
		/// On OK, stores the upper-cased title and new size, refreshes the grid and reapplies
		/// fonts. Nothing reaches the database until a save.
		/// </summary>
		public void LayoutSettings()
		{
			
			FrmLayoutSettings settings = new FrmLayoutSettings(sReportTitle, iFontSize);
			if (settings.ShowDialog() == DialogResult.OK)
			{
				sReportTitle = (settings.txtReportTitle.EditValue.ToString()).ToUpper();
				iFontSize = Convert.ToInt32(settings.TxtFontSize.EditValue);
				ViewGrid.LayoutChanged();
				AdjustStyles(iFontSize);
			}
			settings.Dispose();
		}

		public string LayoutOpen(string sCurrentTitle)
		{
			string sNewTitle = sCurrentTitle;
			// Remembered before the dialog so that deleting the loaded layout can be detected
			// afterwards.
			int iOldLayoutID = iLayoutID;
			FrmOpenLayouts fo = new FrmOpenLayouts(MAINCONNECTION, sType, iLayoutID);
			if (fo.ShowDialog() == DialogResult.OK)
			{
				DataRow rowLayout = fo.ViewLayouts.GetDataRow(fo.ViewLayouts.FocusedRowHandle);
				if (rowLayout != null)
				{
					object oLayout = rowLayout["Layout"];
					if (oLayout != null && oLayout != DBNull.Value)
					{
						bSkipToggle = true;
						// The Layout column holds the bytes written by SaveLayoutToStream in the
						// save methods.
						Stream stream = new MemoryStream((Byte[])oLayout);
						stream.Seek(0, System.IO.SeekOrigin.Begin);
						this.ViewGrid.RestoreLayoutFromStream(stream);
						// For example, sTitle "Members" with description "east" gives "Members
						// [EAST]".
						sNewTitle = sTitle + " [" + rowLayout["LayoutDescription"].ToString().ToUpper() + "]";
						iLayoutID = Convert.ToInt32(rowLayout["LayoutID"]);
						sReportTitle = rowLayout["ReportTitle"].ToString();
						iFontSize = Convert.ToInt32(rowLayout["FontSize"]);
						dFrom = Convert.ToDateTime(rowLayout["FDate"]);
						dTo = Convert.ToDateTime(rowLayout["TDate"]);
						AdjustStyles(iFontSize);
						bSkipToggle = false;
					}	
				}
			}
			// This check runs even when the dialog was cancelled. If the loaded layout was deleted
			// and no other was opened, the id is unchanged, so the title reverts and the id
			// becomes -1; the grid keeps its current layout.
			if (fo.bDeletedCurrent)
			{
				if (iOldLayoutID == iLayoutID)
				{
					bSkipToggle = true;
					sNewTitle = sTitle;
					iLayoutID = -1;
					ViewGrid.LayoutChanged();
					bSkipToggle = false;
				}
			}
			fo.Dispose();
			return sNewTitle;
		}

		public string LayoutSave(string sCurrentTitle)
		{
			string sNewTitle = sCurrentTitle;
			// A loaded layout is overwritten in place. Without one, the user is asked for a name
			// and a new row is inserted.
			if (iLayoutID > -1)
			{
				AdsCommand cmd = new AdsCommand("Update ReportLayouts Set Layout = :Layout,ReportTitle = :ReportTitle,FontSize = :FontSize, FDate = :FDate, TDate = :TDate where LayoutID = :LayoutID", MAINCONNECTION);
				cmd.Parameters.Add(new AdsParameter("Layout", System.Data.DbType.Binary, -1));
				cmd.Parameters.Add(new AdsParameter("LayoutID", System.Data.DbType.Int32, -1));
				cmd.Parameters.Add(new AdsParameter("ReportTitle", System.Data.DbType.String, 50));
				cmd.Parameters.Add(new AdsParameter("FontSize", System.Data.DbType.Int32, -1));
				cmd.Parameters.Add(new AdsParameter("FDate", System.Data.DbType.Date, -1));
				cmd.Parameters.Add(new AdsParameter("TDate", System.Data.DbType.Date, -1));

				Stream stream = new MemoryStream();
				// Serialises the grid into memory, rewinds, and copies the whole stream into an
				// array sized to its length.
				ViewGrid.SaveLayoutToStream(stream); 
				stream.Seek(0, System.IO.SeekOrigin.Begin);
				byte[] byteArray = new byte[stream.Length];
				int numBytesToRead = (int)stream.Length;
				int numBytesRead = stream.Read(byteArray, 0, numBytesToRead);
				stream.Close();

				cmd.Parameters["Layout"].Value = byteArray;
				cmd.Parameters["LayoutID"].Value = iLayoutID;
				cmd.Parameters["ReportTitle"].Value = sReportTitle.ToString ();
				cmd.Parameters["FontSize"].Value = iFontSize;
				cmd.Parameters["FDate"].Value = dFrom;
				cmd.Parameters["TDate"].Value = dTo;
				cmd.ExecuteNonQuery();
				cmd.Dispose();
				bSkipToggle = true;
				// The title is left unchanged, because the row keeps its existing name.
				ViewGrid.LayoutChanged();
				bSkipToggle = false;
			}
			else
				sNewTitle = LayoutSaveAs(sCurrentTitle);
			return sNewTitle;
		}

		/// <summary>
		/// Builds a new regular Tahoma font at the given size for each on-screen row appearance and
		/// each print row appearance, so the screen and the printout match; 10 gives 10 pt on both.
		/// Other appearances are not touched here.
		/// </summary>
		public void AdjustStyles(float iFontSize)
		{
			this.ViewGrid.Appearance.EvenRow.Font = new System.Drawing.Font("Tahoma", iFontSize, System.Drawing.FontStyle.Regular);
			this.ViewGrid.Appearance.OddRow.Font = new System.Drawing.Font("Tahoma", iFontSize, System.Drawing.FontStyle.Regular);
			this.ViewGrid.Appearance.Row.Font = new System.Drawing.Font("Tahoma", iFontSize, System.Drawing.FontStyle.Regular);
			this.ViewGrid.Appearance.SelectedRow.Font = new System.Drawing.Font("Tahoma", iFontSize, System.Drawing.FontStyle.Regular);
			this.ViewGrid.Appearance.HideSelectionRow.Font = new System.Drawing.Font("Tahoma", iFontSize, System.Drawing.FontStyle.Regular);
			this.ViewGrid.Appearance.FocusedCell.Font = new System.Drawing.Font("Tahoma", iFontSize, System.Drawing.FontStyle.Regular);
			this.ViewGrid.Appearance.FocusedRow.Font = new System.Drawing.Font("Tahoma", iFontSize, System.Drawing.FontStyle.Regular);
			this.ViewGrid.Appearance.GroupRow.Font = new System.Drawing.Font("Tahoma", iFontSize, System.Drawing.FontStyle.Regular);

			this.ViewGrid.AppearancePrint.EvenRow.Font = new System.Drawing.Font("Tahoma", iFontSize, System.Drawing.FontStyle.Regular);
			this.ViewGrid.AppearancePrint.OddRow.Font = new System.Drawing.Font("Tahoma", iFontSize, System.Drawing.FontStyle.Regular);
			this.ViewGrid.AppearancePrint.Row.Font = new System.Drawing.Font("Tahoma", iFontSize, System.Drawing.FontStyle.Regular);
			this.ViewGrid.AppearancePrint.GroupRow.Font = new System.Drawing.Font("Tahoma", iFontSize, System.Drawing.FontStyle.Regular);
		}

		public string LayoutSaveAs(string sCurrentTitle)
		{
			string sNewTitle = sCurrentTitle;
			FrmTextInput fti = new FrmTextInput(20, "View Name:", "");
			if (fti.ShowDialog() == DialogResult.OK)
			{
				// A blank or whitespace-only name saves nothing and returns the current title.
				string sText = fti.TextValue.Trim();
				if (sText.Trim() != "")
				{
					// Cuts the name to match the 20-character LayoutDescription parameter; a
					// 25-character name keeps only its first 20 characters.
					if (sText.Length > 20)
						sText = sText.Substring(0, 20);
					AdsCommand cmd = new AdsCommand("INSERT INTO ReportLayouts (LayoutDescription, Layout, LayoutType, ReportTitle, FontSize, FDate, TDate) VALUES (:LayoutDescription, :Layout, :LayoutType, :ReportTitle, :FontSize, :FDate, :TDate)", MAINCONNECTION);
					cmd.Parameters.Add(new AdsParameter("LayoutDescription", System.Data.DbType.String, 20));
					cmd.Parameters.Add(new AdsParameter("Layout", System.Data.DbType.Binary, -1));
					cmd.Parameters.Add(new AdsParameter("LayoutType", System.Data.DbType.String, 40));
					cmd.Parameters.Add(new AdsParameter("ReportTitle", System.Data.DbType.String, 50));
					cmd.Parameters.Add(new AdsParameter("FontSize", System.Data.DbType.Int32, -1));
					cmd.Parameters.Add(new AdsParameter("FDate", System.Data.DbType.Date, -1));
					cmd.Parameters.Add(new AdsParameter("TDate", System.Data.DbType.Date, -1));

					Stream stream = new MemoryStream();
					ViewGrid.SaveLayoutToStream(stream); 
					stream.Seek(0, System.IO.SeekOrigin.Begin);
					byte[] byteArray = new byte[stream.Length];
					int numBytesToRead = (int)stream.Length;
					int numBytesRead = stream.Read(byteArray, 0, numBytesToRead);
					stream.Close();

					cmd.Parameters["LayoutDescription"].Value = sText;
					cmd.Parameters["Layout"].Value = byteArray;
					cmd.Parameters["LayoutType"].Value = sType;
					cmd.Parameters["ReportTitle"].Value = sReportTitle.ToString ();
					cmd.Parameters["FontSize"].Value = iFontSize;
					cmd.Parameters["FDate"].Value = dFrom;
					cmd.Parameters["TDate"].Value = dTo;
					cmd.ExecuteNonQuery();
					// Reads the key generated by the insert, so later LayoutSave calls update this
					// new row instead of inserting again.
					iLayoutID = cmd.LastAutoinc;
					cmd.Dispose();
					bSkipToggle = true;
					ViewGrid.LayoutChanged();
					bSkipToggle = false;
					sNewTitle = sTitle + " [" + sText.ToString().ToUpper() + "]";
				}
			}
			fti.Dispose();
			return sNewTitle;
		}
	}
}
