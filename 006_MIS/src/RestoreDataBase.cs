/*
 * Zips a data folder into a backup file, or unzips a backup over that folder, on the background
 * STA thread that FrmProcessIndicator starts. Both operations first close the main form's
 * connection and flush the ADS pool. They report errors through the main form's message display
 * and set bError on the indicator, then reopen the connection and ask the indicator to close
 * itself. A restore passes true to CloseMe, so the main form reloads its data; a backup passes
 * false.
 */
using System;
using System.IO;
using Advantage.Data.Provider;

namespace MIS
{
    public class RestoreDataBase {
        private string sFileName ;
        private string sBackupPath ;
        private frmMain MAINFORM;
        private FrmProcessIndicator ProcessIndicator;
        private bool bDelete;

        /// <summary>
        /// Only stores arguments; bDelete is used only by the backup.
        /// </summary>
        public RestoreDataBase(string sfilename, string sbackuppath, frmMain mainform, FrmProcessIndicator processIndicator, bool bdelete) {

            sFileName = sfilename;
            sBackupPath = sbackuppath ;
            MAINFORM = mainform;
            ProcessIndicator = processIndicator;
            bDelete = bdelete ;
        }

        /// <summary>
        /// Close all connections then restore the database files from the backup file
        /// </summary>
        public void DataBaseRestore()
        {
            try
            {
                // Closing the app's connection and flushing pooled connections releases the
                // database files before they are overwritten or read into the archive.
                MAINFORM.MainConnection.Close(); // make sure the connection is closed
                AdsConnection.FlushConnectionPool() ;// Close all ADS connections
                Ionic.Utils.Zip.ZipFile zip = new Ionic.Utils.Zip.ZipFile(sFileName);
                // The true argument lets extracted files overwrite existing ones in sBackupPath.
                zip.ExtractAll(sBackupPath, true); //extract all the files in the zip file           
            }
            catch (AdsException ex)
            {
                // bError records the failure on the indicator, where it stays readable after the
                // form closes.
                ProcessIndicator.bError = true;
                MAINFORM.MessagesDisplay.DisplayError(ex.Message, "Ads Error", "DataBaseRestore");              
            }
            catch (System.Exception ex)
            {
                ProcessIndicator.bError = true;
                MAINFORM.MessagesDisplay.DisplayError(ex.Message, "General Error", "DataBaseRestore");
            }
            finally
            {
                    try
                    {
                        // The connection is reopened whether or not the restore succeeded, and a
                        // failure to reopen is reported like the other errors.
                        MAINFORM.MainConnection.Open();
                    }
                    catch (System.Exception ex)
                    {
                        ProcessIndicator.bError = true;
                        MAINFORM.MessagesDisplay.DisplayError(ex.Message, "General Error", "DataBaseRestore");
                    }
                    // Passing true makes MeClose call ResetData on the UI thread before the
                    // indicator closes.
                    ProcessIndicator.CloseMe(true);


            }
        }

        public void DataBaseBackUp()
        {
            try
            {

                MAINFORM.MainConnection.Close(); // make sure the connection is closed
                AdsConnection.FlushConnectionPool() ;// Close all ADS connections
                // With bDelete set, any existing archive is removed first, so the zip starts
                // empty.
                if (bDelete) File.Delete(sFileName);  // delete backup file if it exists
                Ionic.Utils.Zip.ZipFile zip = new Ionic.Utils.Zip.ZipFile(sFileName);
                // An empty archive directory puts the folder's contents at the archive root, which
                // is how ExtractAll later writes them straight back into sBackupPath.
                zip.AddDirectory(sBackupPath, string.Empty);
                zip.Save();

            }
            catch (AdsException ex)
            {
                ProcessIndicator.bError = true;
                MAINFORM.MessagesDisplay.DisplayError(ex.Message, "Ads Error", "DataBaseBackUp");
            }
            catch (System.Exception ex)
            {
                ProcessIndicator.bError = true;
                MAINFORM.MessagesDisplay.DisplayError(ex.Message, "General Error", "DataBaseBackUp");
            }
            finally
            {
                    MAINFORM.MainConnection.Open();
                    // Passing false closes the indicator without resetting the main form's data.
                    ProcessIndicator.CloseMe(false);
 
            }

        }
    }
}
