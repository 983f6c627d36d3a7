/*
 * Shows a dialog where the user picks an Advantage data dictionary file and a server type,
 * prefilled from the DBPath and DBServerType values under HKLM\SOFTWARE\MIS. On OK at startup, it
 * closes the caller's connection, rebuilds its connection string, reopens it and sets
 * bRefreshDataSet. In every OK path it then writes both values back to the registry and closes.
 * Any error shows a message box and leaves the form open for correction. CmdOK_Click only tests
 * the settings on a separate connection.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using Advantage.Data.Provider;
using SecurityTools;
using DevExpress.XtraEditors ;
using Microsoft.Win32;
namespace ADSFunc
{
	public class FrmAdsConnect : System.Windows.Forms.Form
	{
		/// <summary>
		/// The caller owns this connection. The form changes it only when BStartup is true.
		/// </summary>
		private AdsConnection MAINCONNECTION;
		private System.Windows.Forms.Label label1;
		private SimpleButton CmdUse;
		private ButtonEdit TxtDictionaryPath;
		private System.Windows.Forms.Label label4;
		private ComboBoxEdit CmbServerType;
		private System.Windows.Forms.OpenFileDialog OpenBrowse;
		private SimpleButton CmdCancel;

		/// <summary>
		/// Set true only after the shared connection has reopened successfully, so the caller can
		/// read it once the dialog closes.
		/// </summary>
		public bool bRefreshDataSet =false;
		public bool BStartup =false;
		public string SKey="";


		/// <summary>
		/// These hold the path and server type shown when the form opened. Nothing else in this
		/// form reads them.
		/// </summary>
		private string sDataPath="";
		private string sServerType ="";
		Crypto CSecure = new Crypto() ;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FrmAdsConnect( AdsConnection mainconnection , string skey ,bool bstartup)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			BStartup = bstartup;
			MAINCONNECTION =mainconnection;
			SKey = skey ;

			// The keys are opened read-only, as the values are only read here. rk2 is null when
			// the MIS key is missing, so no value is read on first run.
			Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE",false);
			Microsoft.Win32.RegistryKey rk2 = rk.OpenSubKey("MIS",false);

			object odata =rk2==null ? null : rk2.GetValue("DBPath");
			object oserver =rk2==null ? null : rk2.GetValue("DBServerType");
			if(odata!=null)
			{
				TxtDictionaryPath.Text = odata.ToString();
			}
			
			// With no stored server type, LOCAL is used, which is one of the three combo items.
			if(oserver==null)
			{
				CmbServerType.Text = "LOCAL";
			}
			else
			{
				CmbServerType.Text = oserver.ToString();
			}

			sDataPath =TxtDictionaryPath.Text;
			sServerType =CmbServerType.Text;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAdsConnect));
			this.label1 = new System.Windows.Forms.Label();
			this.CmdCancel = new DevExpress.XtraEditors.SimpleButton();
			this.CmdUse = new DevExpress.XtraEditors.SimpleButton();
			this.TxtDictionaryPath = new DevExpress.XtraEditors.ButtonEdit();
			this.label4 = new System.Windows.Forms.Label();
			this.CmbServerType = new DevExpress.XtraEditors.ComboBoxEdit();
			this.OpenBrowse = new System.Windows.Forms.OpenFileDialog();
			((System.ComponentModel.ISupportInitialize)(this.TxtDictionaryPath.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CmbServerType.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 18);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(88, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Data Path:";
			// 
			// CmdCancel
			// 
			this.CmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CmdCancel.Location = new System.Drawing.Point(208, 77);
			this.CmdCancel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.CmdCancel.LookAndFeel.UseDefaultLookAndFeel = false;
			this.CmdCancel.LookAndFeel.UseWindowsXPTheme = true;
			this.CmdCancel.Name = "CmdCancel";
			this.CmdCancel.Size = new System.Drawing.Size(64, 24);
			this.CmdCancel.TabIndex = 5;
			this.CmdCancel.Text = "&Cancel";
			this.CmdCancel.Click += new System.EventHandler(this.simpleButton1_Click);
			// 
			// CmdUse
			// 
			this.CmdUse.Location = new System.Drawing.Point(24, 77);
			this.CmdUse.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.CmdUse.LookAndFeel.UseDefaultLookAndFeel = false;
			this.CmdUse.LookAndFeel.UseWindowsXPTheme = true;
			this.CmdUse.Name = "CmdUse";
			this.CmdUse.Size = new System.Drawing.Size(64, 24);
			this.CmdUse.TabIndex = 4;
			this.CmdUse.Text = "&OK";
			this.CmdUse.Click += new System.EventHandler(this.CmdUse_Click);
			// 
			// TxtDictionaryPath
			// 
			this.TxtDictionaryPath.EditValue = "";
			this.TxtDictionaryPath.Location = new System.Drawing.Point(104, 16);
			this.TxtDictionaryPath.Name = "TxtDictionaryPath";
			this.TxtDictionaryPath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																														new DevExpress.XtraEditors.Controls.EditorButton()});
			this.TxtDictionaryPath.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.TxtDictionaryPath.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.TxtDictionaryPath.Properties.LookAndFeel.UseWindowsXPTheme = true;
			this.TxtDictionaryPath.Size = new System.Drawing.Size(176, 20);
			this.TxtDictionaryPath.TabIndex = 1;
			this.TxtDictionaryPath.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.TxtDictionaryPath_ButtonClick);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(16, 47);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(72, 16);
			this.label4.TabIndex = 2;
			this.label4.Text = "Server Type:";
			// 
			// CmbServerType
			// 
			this.CmbServerType.EditValue = "";
			this.CmbServerType.Location = new System.Drawing.Point(104, 45);
			this.CmbServerType.Name = "CmbServerType";
			this.CmbServerType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												  new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.CmbServerType.Properties.Items.AddRange(new object[] {
																		  "LOCAL",
																		  "REMOTE",
																		  "AIS"});
			this.CmbServerType.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.CmbServerType.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.CmbServerType.Properties.LookAndFeel.UseWindowsXPTheme = true;
			this.CmbServerType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.CmbServerType.Size = new System.Drawing.Size(176, 20);
			this.CmbServerType.TabIndex = 3;
			// 
			// OpenBrowse
			// 
			this.OpenBrowse.Filter = "Advantage Data Dictionary Files (*.add)|*.add";
			// 
			// FrmAdsConnect
			// 
			this.AcceptButton = this.CmdUse;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.CmdCancel;
			this.ClientSize = new System.Drawing.Size(300, 112);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.CmbServerType,
																		  this.label4,
																		  this.TxtDictionaryPath,
																		  this.CmdUse,
																		  this.CmdCancel,
																		  this.label1});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FrmAdsConnect";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "MIS Connection";
			((System.ComponentModel.ISupportInitialize)(this.TxtDictionaryPath.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CmbServerType.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void simpleButton1_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		private void CmdUse_Click(object sender, System.EventArgs e)
		{
			
			try
			{
				this.Cursor =Cursors.WaitCursor;
				// Outside startup, OK only saves the settings and leaves the shared connection
				// untouched.
				if (this.BStartup)
				{
					// The connection is closed first so its connection string can be replaced
					// before reopening with the edited path and type.
					MAINCONNECTION.Close();
					MAINCONNECTION.ConnectionString =  "Data Source=" + TxtDictionaryPath.Text.Trim() + "; User ID = AdsSys; Password = <password>; TableType = ADT; ServerType = " + CmbServerType.Text + ";TrimTrailingSpaces=true;";
					MAINCONNECTION.Open();
					this.bRefreshDataSet=true;
				}
				// The registry is written only after a successful open, so a failed connection
				// leaves the stored settings unchanged. Opening HKLM for writing can also throw,
				// which lands in the general catch.
				Microsoft.Win32.RegistryKey rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software",true);
				Microsoft.Win32.RegistryKey rk2 = rk.CreateSubKey("MIS");
				rk2.SetValue("DBPath",TxtDictionaryPath.Text.Trim());
				rk2.SetValue("DBServerType",CmbServerType.Text);
				rk2.Close();
				rk.Close();
				this.Cursor =Cursors.Default;
				this.Close();

			}
			catch (AdsException adsExc)
			{
				// The cursor is reset here because the exception skipped the reset before Close.
				this.Cursor =Cursors.Default;
				MessageBox.Show (adsExc.Message, "Sql Server Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch( Exception exc )
			{
				this.Cursor =Cursors.Default;
				MessageBox.Show (exc.Message, "General Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		private void CmdOK_Click(object sender, System.EventArgs e)
		{
			
			try
			{
				this.Cursor =Cursors.WaitCursor;
				// This test connection is separate from MAINCONNECTION, so testing never disturbs
				// the shared one.
				AdsConnection TEMPCONNECTION = new AdsConnection ();
			
				TEMPCONNECTION.ConnectionString = "Data Source=" + TxtDictionaryPath.Text.Trim() + "; User ID = AdsSys; Password = <password>; TableType = ADT; ServerType = " + CmbServerType.Text + ";TrimTrailingSpaces=true;";
				TEMPCONNECTION.Open();
				this.Cursor =Cursors.Default;
				MessageBox.Show("Connection Passed","Connection Passed",MessageBoxButtons.OK,MessageBoxIcon.Information);
			
			}
			catch (AdsException adsExc)
			{
				this.Cursor =Cursors.Default;
				MessageBox.Show (adsExc.Message, "Sql Server Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch( Exception exc )
			{
				this.Cursor =Cursors.Default;
				MessageBox.Show (exc.Message, "General Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

			}
		}

		private void TxtDictionaryPath_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			// For example, C:\App\DATA\mis.add starts browsing in C:\App\DATA. An empty box starts
			// in the DATA folder beside the executable.
			if (this.TxtDictionaryPath.Text.Trim()!="")
			{
				OpenBrowse.InitialDirectory = Path.GetDirectoryName (TxtDictionaryPath.Text.Trim());

			}
			else
			{
				OpenBrowse.InitialDirectory = Path.GetDirectoryName (System.Windows.Forms.Application.ExecutablePath) + @"\DATA";

			}
			OpenBrowse.ShowDialog(this);
			// The dialog result is not checked. An empty FileName keeps the current path.
			if(OpenBrowse.FileName!="")
			{
				TxtDictionaryPath.Text =OpenBrowse.FileName;
			}
		}		

	}
}
