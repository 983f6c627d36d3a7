/*
 * Starts the application. It reads install settings from the machine registry, creates a local
 * database on first run, and checks the stored license or a trial period kept in the Company
 * table. It then opens the main connection, applies pending schema scripts, seeds default Company
 * and Options rows and loads the main form's data. MISStart drives all of this and records the
 * outcome in the main form's bInitFailed. NewDataBaseScript runs only when no DBPath value is
 * registered; DataBaseScriptsRun runs after the final connection opens. Both read SQL from XML
 * resources embedded in the assembly and rewrite "!=" as "<>" before running each statement.
 */
#region Using Directives

using System;
using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Reflection;
using Advantage.Data.Provider;
using SecurityTools;
using Microsoft.Win32;

#endregion

namespace MIS
{
  /// <summary>
  /// Holds the splash and main forms for one startup run; MISStart writes the main form's state
  /// directly, including sekey, MainConnection, the data sets, bACH and bInitFailed.
  /// </summary>
  public class MISInit
  {
    private frmSplash Splash;
    private frmMain MAINFORM;

    public MISInit(frmSplash splash, frmMain mainform)
    {
      MAINFORM = mainform;
      Splash = splash;
    }
    /// <summary>
    /// Runs startup in a fixed order: registry, optional database creation, license or trial check,
    /// connection, schema update, default rows, then loading. Any exception that escapes sets
    /// bInitFailed and is reported through MessagesDisplay, and the finally block always marks the
    /// splash done.
    /// </summary>
    public void MISStart()
    {
      try
      {
        #region Init Code
        HDI.GetInfo HDIGetInfo = new HDI.GetInfo();
        try
        {
          // Passes the first character of the executable path, the drive letter (for example "C"),
          // to get a volume serial. That value becomes sekey, which the license dialog and connect
          // dialog receive and which encrypts the stored password; if the lookup throws, a fixed
          // literal is used instead.
          MAINFORM.sekey = HDIGetInfo.GetVolumeSerial(Application.ExecutablePath.Substring(0, 1));
        }
        catch
        {
          MAINFORM.sekey = "PELRITOR_MIS";
        }
        RegistryKey rk = null;
        HDIGetInfo = null;
        try
        {
          // Opened writable because values are written under it below.
          rk = Registry.LocalMachine.OpenSubKey("SOFTWARE", true);
        }
        catch
        {
          MessageBox.Show("Cannot Open Registry Entry");
        }
        // CreateSubKey opens the MIS key or creates it, so on first run each GetValue returns null
        // rather than failing.
        RegistryKey rk1 = rk.CreateSubKey("MIS");
        Object ASM = rk1.GetValue("AutoScan");
        Object ALC = rk1.GetValue("DBLicense");
        Object ADBPath = rk1.GetValue("DBPath");
        Object SDBServer = rk1.GetValue("DBServerType");

        bool bAutoScan = false;
        bool bNewDB = false;

        // A missing DBPath is treated as a first run. The path defaults to DATA\MIS.add beside the
        // executable (C:\App\MIS.exe gives C:\App\DATA\MIS.add) with server type LOCAL, and both
        // values are written back.
        if (ADBPath == null)
        {
          ADBPath = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "\\DATA\\MIS.add";
          SDBServer = "LOCAL";
          rk1.SetValue("DBPath", ADBPath);
          rk1.SetValue("DBServerType", SDBServer);
          bNewDB = true;
        }

        // NewDataBaseScript creates the database only if that file is not already on disk.
        if (bNewDB)
          this.NewDataBaseScript(ADBPath);

        string sLicense = "";
        if (ASM != null)
          bAutoScan = Convert.ToByte(ASM) == 1;

        if (ALC != null)
          sLicense = ALC.ToString();

        FrmLicenseInput DlgEnterLicense = new FrmLicenseInput(MAINFORM.sekey);
        string sCopyLicense = "";

        try
        {
          // Any failure to decode the stored license leaves sCopyLicense empty, the same state as
          // having no license at all.
          sCopyLicense = DlgEnterLicense.sPlainLicense(sLicense);
        }
        catch
        {
        }

        // The trial check and license dialog run only when bNeedLicense returns true; otherwise
        // startup goes straight to the connection with the dialog's bACH value.
        if (DlgEnterLicense.bNeedLicense(sCopyLicense, true))
        {

          object oDemoExpires = null;
          object oDemoInstalled = null;
          // Starts true, so the license dialog is shown unless a valid trial below clears this
          // flag.
          bool bShutDown = true;
          // Trial dates are read only when no license text exists; an unusable license skips
          // straight to the dialog.
          if (sCopyLicense.ToString() == "")
          {
            try
            {
              #region Try and see if "Demo" expired
              MAINFORM.MainConnection.ConnectionString = "Data Source=" + ADBPath.ToString() +
                                                         "; User ID = AdsSys; Password = DB_PASSWORD_PLACEHOLDER; TableType = ADT; ServerType = " +
                                                         SDBServer.ToString() + ";TrimTrailingSpaces=true;";
              MAINFORM.MainConnection.Open();
            }
            catch (AdsException AdsE)
            {
              // Ads errors with a number other than 5033 are shown. In every failure case the
              // connect dialog then lets the user choose the database through the same connection
              // object.
              if (AdsE.Number != 5033)
                MessageBox.Show(AdsE.Message, "Ads Server Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

              ADSFunc.FrmAdsConnect FrmAdsCon = new ADSFunc.FrmAdsConnect(this.MAINFORM.MainConnection, this.MAINFORM.sekey, true);
              this.Splash.ShowStartDialog(FrmAdsCon);
              FrmAdsCon.Dispose();
            }
            catch (Exception e)
            {
              MessageBox.Show(e.Message, "General Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
              ADSFunc.FrmAdsConnect FrmAdsCon = new ADSFunc.FrmAdsConnect(this.MAINFORM.MainConnection, this.MAINFORM.sekey, true);
              this.Splash.ShowStartDialog(FrmAdsCon);
              FrmAdsCon.Dispose();
            }

            // Success is judged by the connection's state after any dialog, so a connection opened
            // from the connect dialog also counts.
            MAINFORM.bInitFailed = (MAINFORM.MainConnection.State != System.Data.ConnectionState.Open);

            if (!MAINFORM.bInitFailed)
            {
              AdsCommand cmd = new AdsCommand("Select DemoExpires From Company", MAINFORM.MainConnection);
              AdsCommand cmd1 = new AdsCommand("Select DemoInstalled From Company", MAINFORM.MainConnection);
              oDemoExpires = cmd.ExecuteScalar();
              oDemoInstalled = cmd1.ExecuteScalar();
              // Closed again here; the working connection is reopened later from the registry
              // values.
              MAINFORM.MainConnection.Close();
            }
            #endregion
          }
          // A trial is accepted only when DemoExpires is after today and DemoInstalled is on or
          // before today. Today is taken as midnight by round-tripping through ToShortDateString.
          // For example, an expiry three days after today gives dt.Days 3 and the banner "3 Days
          // Remaining".
          if (((oDemoExpires != DBNull.Value) && (oDemoExpires != null)) && !MAINFORM.bInitFailed)
          {
            if (Convert.ToDateTime(oDemoExpires) > Convert.ToDateTime(System.DateTime.Now.ToShortDateString()))
            {
              if ((oDemoInstalled != DBNull.Value) && (oDemoInstalled != null))
              {
                if (Convert.ToDateTime(oDemoInstalled) <= Convert.ToDateTime(System.DateTime.Now.ToShortDateString()))
                {
                  bShutDown = false;

                  TimeSpan dt = Convert.ToDateTime(oDemoExpires) - Convert.ToDateTime(System.DateTime.Now.ToShortDateString());
                  int iMagically = dt.Days;

                  if (iMagically > 1)
                    MAINFORM.lblBannerMessage.Text = iMagically.ToString() + " Days Remaining";
                  else
                    MAINFORM.lblBannerMessage.Text = iMagically.ToString() + " Day Remaining";

                  // Copied to the main form after the license block, whichever branch ran.
                  DlgEnterLicense.bACH = true;
                }
              }
            }
          }
          if (!MAINFORM.bInitFailed)
          {
            // The license dialog appears only if the connection worked and no trial cleared
            // bShutDown. A Cancel result fails startup, and any other result continues.
            if (bShutDown)
              MAINFORM.bInitFailed = (this.Splash.ShowStartDialog(DlgEnterLicense) == DialogResult.Cancel);
          }
        }
        MAINFORM.bACH = DlgEnterLicense.bACH;
        DlgEnterLicense.Dispose();

        if (!MAINFORM.bInitFailed)
        {
          this.Splash.ChangeStatus("Opening Connection");

          // Path and server type are read from the registry again rather than reused from above,
          // through a key opened anew: rk1 does not see what the connect dialog wrote (Mono).
          rk1 = Registry.LocalMachine.OpenSubKey("SOFTWARE\\MIS");
          ADBPath = rk1.GetValue("DBPath");
          SDBServer = rk1.GetValue("DBServerType");
          // If either value is missing, the connect dialog opens directly instead of trying a
          // connection.
          if (ADBPath != null && SDBServer != null)
          {
            try
            {
              MAINFORM.MainConnection.ConnectionString = "Data Source=" + ADBPath.ToString() +
                                                         "; User ID = AdsSys; Password = DB_PASSWORD_PLACEHOLDER; TableType = ADT; ServerType = " +
                                                         SDBServer.ToString() + ";TrimTrailingSpaces=true;";

              MAINFORM.MainConnection.Open();
            }
            catch (AdsException AdsE)
            {
              if (AdsE.Number != 5033)
                MessageBox.Show(AdsE.Message, "Ads Server Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

              ADSFunc.FrmAdsConnect FrmAdsCon = new ADSFunc.FrmAdsConnect(this.MAINFORM.MainConnection, MAINFORM.sekey, true);
              this.Splash.ShowStartDialog(FrmAdsCon);
              FrmAdsCon.Dispose();
            }
            catch (Exception e)
            {
              MessageBox.Show(e.Message, "General Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
              ADSFunc.FrmAdsConnect FrmAdsCon = new ADSFunc.FrmAdsConnect(this.MAINFORM.MainConnection, MAINFORM.sekey, true);
              this.Splash.ShowStartDialog(FrmAdsCon);
              FrmAdsCon.Dispose();
            }
          }
          else
          {
            ADSFunc.FrmAdsConnect FrmAdsCon = new ADSFunc.FrmAdsConnect(this.MAINFORM.MainConnection, MAINFORM.sekey, true);
            this.Splash.ShowStartDialog(FrmAdsCon);
            FrmAdsCon.Dispose();
          }

          // Same rule as before: startup continues only if some path left the connection open.
          MAINFORM.bInitFailed = (MAINFORM.MainConnection.State != System.Data.ConnectionState.Open);
          if (!MAINFORM.bInitFailed)
          {
            #region If Everything worked store in global data set
            // Schema scripts run before any adapter fills, so the fills see the updated tables.
            this.DataBaseScriptsRun();
            // DSLocal is loaded from States.xml in the executable's folder.
            MAINFORM.DSLocal.ReadXml(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "\\States.xml");
            MAINFORM.DACompany.Fill(MAINFORM.DSMain);
            MAINFORM.DAOptions.Fill(MAINFORM.DSMain);
            // Later code reads Rows[0] of Company and Options, so an empty table gets one row,
            // saved at once through its adapter.
            if (MAINFORM.DSMain.Tables["Company"].Rows.Count < 1)
            {
              DataRow NewDR = MAINFORM.DSMain.Tables["Company"].NewRow();
              MAINFORM.DSMain.Tables["Company"].Rows.Add(NewDR);
              // This is true here because a row was just added; Update writes it to the database.
              if (MAINFORM.DSMain.HasChanges(DataRowState.Added))
                MAINFORM.DACompany.Update(MAINFORM.DSMain);
            }
            if (MAINFORM.DSMain.Tables["Options"].Rows.Count < 1)
            {
              DataRow NewDR = MAINFORM.DSMain.Tables["Options"].NewRow();
              // Defaults for a fresh Options row. port 6969 is used only if MakeServer, which is
              // false here, is later turned on.
              NewDR["SalesTax"] = 0;
              NewDR["DayExpired"] = 0;
              NewDR["DisableExpired"] = true;
              NewDR["DaysInactive"] = 0;
              NewDR["MembershipTaxable"] = false;
              NewDR["LateFeeCont"] = 0.0;
              NewDR["LateFeeTaxable"] = true;
              NewDR["GraceLate"] = 0;
              NewDR["FirstPayDueStart"] = true;
              NewDR["LogUserOff"] = false;
              NewDR["ClearAutoScan"] = 1.5;
              NewDR["UseContract"] = false;
              NewDR["CompInternet"] = false;
              NewDR["UseCarrage"] = true;
              NewDR["DaysMemberClosed"] = 30;
              NewDR["MakeServer"] = false;
              NewDR["FamilyToParent"] = false;
              NewDR["FamilyMemberID"] = false;
              NewDR["ShowMemberProfile"] = false;
              NewDR["MarkCheckWhenOpen"] = false;
              NewDR["DriversLicenseScan"] = false;
              NewDR["Fingerprint"] = false;
              NewDR["CCProcess"] = false;
              NewDR["PrintReceipt"] = false;
              NewDR["FirstPayDate"] = Convert.ToDateTime(System.DateTime.Now.ToShortDateString());
              NewDR["PayCycle"] = 0;
              NewDR["FirstPayDay"] = 1;
              NewDR["SecondPayDay"] = 15;
              NewDR["port"] = 6969;
              NewDR["CCTrack1"] = "NONE";
              NewDR["CCTrack2"] = "NONE";
              NewDR["CCTrack3"] = "NONE";
              NewDR["VMPGeneral"] = true;
              NewDR["VMPEmergency"] = true;
              NewDR["VMPMedical"] = true;
              NewDR["VMPBilling"] = true;
              NewDR["VMPFitness"] = true;
              NewDR["CalLicense"] = false;
              NewDR["UseCode39"] = false;
              NewDR["ProcessECheck"] = false;
              NewDR["CompanyUsesContract"] = false;
              NewDR["ExpirationDateContract"] = false;
              NewDR["FirstContractPaymentStartup"] = false;
              NewDR["UseBarCodeField"] = false;
              NewDR["EmailPort"] = 0;
              NewDR["LeftMargin"] = 0;
              NewDR["RightMargin"] = 0;
              NewDR["TopMargin"] = 0;
              NewDR["BottomMargin"] = 0;
              NewDR["CreditsExpire"] = false;
              NewDR["DaysCreditsExpire"] = 0;
              NewDR["ExpiresIsBillingEndDate"] = false;
              NewDR["ShowMembership"] = true;
              NewDR["ShowDescription"] = false;
              NewDR["ShowSignInRate"] = false;
              NewDR["ShowCredits"] = true;
              NewDR["ShowCreditsExpire"] = false;
              NewDR["ShowMembershipExpires"] = true;
              NewDR["ShowLocker"] = false;
              NewDR["LockerFrom"] = 0;
              NewDR["LockerTo"] = 0;
              NewDR["PhotoCompress"] = 50;
              NewDR["LockerFemaleFrom"] = 0;
              NewDR["LockerFemaleTo"] = 0;
              NewDR["IsSSL"] = false;
              MAINFORM.DSMain.Tables["Options"].Rows.Add(NewDR);
              if (MAINFORM.DSMain.HasChanges(DataRowState.Added))
                MAINFORM.DAOptions.Update(MAINFORM.DSMain);
            }
            this.Splash.ChangeStatus("Updating Members Status");
            MAINFORM.UpdateMemberStatus();
            // The contract status update runs only when the Options row has UseContract set.
            if (Convert.ToBoolean(MAINFORM.DSMain.Tables["Options"].Rows[0]["UseContract"]) == true)
            {
              this.Splash.ChangeStatus("Updating Contract Status");
              MAINFORM.UpdateContractStatus();
            }

            this.Splash.ChangeStatus("Loading Plugins");
            MAINFORM.PluginsLoad();

            this.Splash.ChangeStatus("Loading Members");
            // The member data is reset before the view is built over the Members table. DataMember
            // is empty because the DataView itself is the grid's source.
            MAINFORM.ResetData(false);
            MAINFORM.DVMemberView = new DataView(MAINFORM.DSMain.Tables["Members"]);
            MAINFORM.GMembers.DataSource = MAINFORM.DVMemberView;
            MAINFORM.GMembers.DataMember = "";

            // The auto-scan flag comes from the registry value read at the start; otherwise the
            // display label shows "LIST".
            if (bAutoScan == true)
              MAINFORM.M_AutoScanMode_Click(null, null);
            else
              MAINFORM.LblAutoScanDisplay.Text = "LIST";

            EventArgs EA = new EventArgs();

            // Calls the log-off handler directly, with an empty EventArgs, before the optional
            // service starts.
            MAINFORM.MLogOff_Click(null, EA);

            // When MakeServer is set, a ServiceMIS is created from the Options row's ipaddress and
            // port.
            if (Convert.ToBoolean(MAINFORM.DSMain.Tables["Options"].Rows[0]["MakeServer"]) == true)
              MAINFORM.MISService = new ServiceMIS(MAINFORM, MAINFORM.DSMain.Tables["Options"].Rows[0]["ipaddress"].ToString(), Convert.ToInt32(MAINFORM.DSMain.Tables["Options"].Rows[0]["port"]));

            this.Splash.ChangeStatus("Starting MIS");
            #endregion
          }
        }
        #endregion
      }
      catch (AdsException AdsE)
      {
        // Any exception that reaches here marks startup failed, even after partial loading.
        MAINFORM.bInitFailed = true;
        MAINFORM.MessagesDisplay.DisplayError(AdsE.Message, "Ads Server Error", "MISStart");
      }
      catch (Exception EError)
      {
        MAINFORM.bInitFailed = true;
        MAINFORM.MessagesDisplay.DisplayError(EError.Message, "General Error", "MISStart");
      }
      finally
      {
        // Set in finally so the splash learns that startup ended, whether it succeeded or not.
        Splash.bDone = true;
      }
    }

    /// <summary>
    /// Reads UpdateDataBase.xml from the assembly and filters rows to versions above the open
    /// dictionary's major.minor. For example, version 3.7 gives the filter "Version &gt; 3.7". Each
    /// matching Command runs in view order with a 3000-second timeout. A failing statement is
    /// ignored and the next one still runs.
    /// </summary>
    private void DataBaseScriptsRun()
    {
      DataSet DSDBScripts = new DataSet();
      Stream StreamFile = Assembly.GetExecutingAssembly().GetManifestResourceStream("MIS.UpdateDataBase.xml");
      DSDBScripts.ReadXml(StreamFile);
      string sDBVersion = MAINFORM.MainConnection.DDVersionMajor.ToString() + "." + MAINFORM.MainConnection.DDVersionMinor.ToString();
      DSDBScripts.Tables[0].DefaultView.RowFilter = "Version > " + sDBVersion;
      if (DSDBScripts.Tables[0].DefaultView.Count > 0)
      {
        Splash.ChangeStatus("Updating Database. Please Wait");
        for (int x = 0; x < DSDBScripts.Tables[0].DefaultView.Count; x++)
        {
          AdsCommand MyAdsCommand = new AdsCommand();
          try
          {
            MyAdsCommand.Connection = MAINFORM.MainConnection;
            MyAdsCommand.CommandTimeout = 3000;
            // Each statement has "!=" replaced by "<>" before it runs.
            MyAdsCommand.CommandText = DSDBScripts.Tables[0].DefaultView[x]["Command"].ToString().Replace("!=", "<>");
            MyAdsCommand.ExecuteNonQuery();
          }
          catch (Exception)
          {
          }
          finally
          {
            // Disposed in finally so each iteration releases its command even when the statement
            // throws.
            MyAdsCommand.Dispose();
          }
        }
      }
    }

    /// <summary>
    /// DBPath is normally the full file path, so only its directory is kept. The database is
    /// created with CREATE DATABASE over a LOCAL connection to that directory, and each DBScript
    /// row from NewDB.xml then runs against the new dictionary. Finally the connection settings are
    /// written to the registry.
    /// </summary>
    private void NewDataBaseScript(object DBPath)
    {
      string sPath = "";
      if (DBPath != null)
        sPath = Path.GetDirectoryName(DBPath.ToString());
      else
        sPath = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "\\DATA\\";

      // If the file already exists nothing is done, so existing data stays as it is.
      if (!File.Exists(sPath + "\\MIS.add"))
      {
        Splash.ChangeStatus("Creating Database. Please Wait");
        if (!Directory.Exists(sPath))
          Directory.CreateDirectory(sPath);

        AdsConnection tempConn = new AdsConnection("Data Source = " + sPath + "; User ID = AdsSys;TableType = ADT; ServerType = LOCAL");
        AdsCommand myCommand = new AdsCommand("CREATE DATABASE " + '"' + "MIS.add" + '"' + "ENCRYPT False", tempConn);
        myCommand.CommandTimeout = 3000;
        try
        {
          try
          {
            tempConn.Open();
          }
          catch
          {
            // After an open failure the message is shown and execution continues to the CREATE
            // command. Any exception from it leaves through the finally block and reaches
            // MISStart's outer handlers.
            MessageBox.Show("Error Connection");
          }
          myCommand.ExecuteNonQuery();
          tempConn.Close();
          // Switches from the directory to the new dictionary file, so the scripts run inside the
          // new database.
          tempConn.ConnectionString = "Data Source = " + sPath + "\\MIS.add; User ID = AdsSys; TableType = ADT; ServerType = LOCAL";
          tempConn.Open();
          DataSet DSDBScripts = new DataSet();
          Stream StreamFile = Assembly.GetExecutingAssembly().GetManifestResourceStream("MIS.NewDB.xml");
          DSDBScripts.ReadXml(StreamFile);
          for (int x = 0; x < DSDBScripts.Tables[0].Rows.Count; x++)
          {
            try
            {
              // Reuses the same command. A failing script shows its error and its text, then the
              // loop moves on to the next row.
              myCommand.CommandText = DSDBScripts.Tables[0].Rows[x]["DBScript"].ToString().Replace("!=", "<>");
              myCommand.ExecuteNonQuery();
            }
            catch (Exception e)
            {
              MessageBox.Show(e.Message);
              MessageBox.Show(DSDBScripts.Tables[0].Rows[x]["DBScript"].ToString());
            }
          }
          RegistryKey rk = Registry.LocalMachine.OpenSubKey("Software", true);
          RegistryKey rk1 = rk.CreateSubKey("MIS");
          rk1.SetValue("DBPath", sPath + "\\MIS.add");
          rk1.SetValue("DBUserName", "AdsSys");
          rk1.SetValue("DBServerType", "LOCAL");
          Crypto SetupCrypt = new Crypto();
          // An empty byte array is encrypted with sekey and stored as Base64 under DBPassword.
          byte[] bSetupPass = SetupCrypt.Encrypt(MAINFORM.sekey, System.Text.Encoding.UTF8.GetBytes(""));
          rk1.SetValue("DBPassword", Convert.ToBase64String(bSetupPass));
          rk1.Close();
          rk.Close();
        }
        finally
        {
          // Runs whether or not creation succeeded, so the temporary connection and command are
          // always released.
          myCommand.Dispose();
          tempConn.Close();
          tempConn.Dispose();
        }
      }
    }
  }
}
