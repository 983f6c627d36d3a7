/*
 * Downloads settlement archives over SFTP, pulls settlement records out of them, and marks each
 * archive as processed on the server. _GetSettleMents opens the connection that is held in
 * _client, lists files in the "dl" folder whose names match "S*", loads each one into memory as a
 * zip, and parses the comma-separated lines inside. Lines whose first field matches one of two
 * Utilities record ids become Settlement objects. Each archive is renamed only after all of its
 * entries are read, and _GetRenamedFile uses the same open _client to find a free name.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Rebex.Net;
using System.IO;
using EACompression;
using System.Text;

namespace MISLib.Billing.ACHDirect
{
    public class FTP
    {
        /// <summary>
        /// Set by _GetSettleMents and then read by _GetRenamedFile. _GetRenamedFile returns an
        /// empty string if no connection has been made yet.
        /// </summary>
        Rebex.Net.Sftp _client = null;
        private string _hostName;
        private string _userName;
        private string _password;

        #region Properties
        public string HostName
        {
            get { return _hostName; }
            set { _hostName = value; }
        }

        public string UserName
        {
            get { return _userName; }
            set { _userName = value; }
        }

        public string Password
        {
            get { return _password; }
            set { _password = value; }
        }
        #endregion

        #region Public Methods
        public List<Settlement> GetSettleMents()
        {
            return _GetSettleMents();
        }

        private List<Settlement> _GetSettleMents()
        {
            List<Settlement> settlements = new List<Settlement>();

            _client = new Rebex.Net.Sftp();

            _client.Connect(this._hostName);
            // The login name is the stored user name with "u" added in front. For example, "1234"
            // becomes "u1234".
            _client.Login("u" + this._userName, this._password);

            // Change to 'download' directory
            _client.ChangeDirectory("dl");

            // Get list of items in current directory
            Rebex.Net.SftpItemCollection items = _client.GetList();

            // Only file names that start with "S" are picked up. Renamed files start with
            // "PROCESSED_", so a later run does not read them again.
            string[] settlementFiles = items.GetFiles("S*");
            foreach (string file in settlementFiles)
            {

                MemoryStream ms = new MemoryStream();

                // A new archive object and a new memory stream are made for each remote file, so
                // no entries carry over from one file to the next.
                EACompression.ZipArchive archive = new ZipArchive("EACOMPRESSION-LICENSE-KEY");

                // Download the settlement file into memory
                long l = _client.GetFile(file, ms);

                // Load zip archive from the specified memory stream
                archive.Load(ms);
                EACompression.ZipFile[] zipFiles = archive.Files;
                foreach (EACompression.ZipFile zipFile in zipFiles)
                {
                    // All double quotes are removed before the text is split, so a quoted field
                    // such as "a,b" is split at its comma. Every line ending is turned into a
                    // single \n. The entry is extracted with the same password that was used to
                    // log in.
                    if (!zipFile.IsDirectory)
                    {
                       
                        // Gets the file content, converts it to a string
                        string data = Encoding.ASCII.GetString(archive.ExtractTo(zipFile, this._password))
                            .Replace('"'.ToString(), string.Empty)
                            .Replace("\r\n", "\n")
                            .Replace("\r", "\n");

                        // All carriage returns are already gone at this point, so in effect the
                        // text is split on \n alone. For example, "A\r\nB" becomes "A\nB" and then
                        // ["A", "B"].
                        string[] lines = data.Split(System.Environment.NewLine.ToCharArray());
                        for (int i = 0; i < lines.Length; i++)
                        {
                            // The first comma-separated field names the record type. Lines that
                            // match neither id are skipped.
                            string[] line = lines[i].Split(',');
                            string lineId = line[0];
                            if (lineId == Utilities.EFTDetailId)
                            {
                                Settlement settlement = new Settlement();
                                // The full raw line is stored before parsing. ParseEFT and
                                // ParseCreditCard work from SettleMentText.
                                settlement.SettleMentText = lines[i];

                                settlement.ParseEFT();
                                settlements.Add(settlement); 
                            }
                            else if (lineId == Utilities.CreditCardDetailId)
                            {
                                Settlement settlement = new Settlement();
                                settlement.SettleMentText = lines[i];

                                settlement.ParseCreditCard();
                                settlements.Add(settlement); 
                            }
                        }
                    }
                }

                // The rename runs only after every entry in the archive has been parsed. It moves
                // the file out of the "S*" pattern.
                _client.Rename(file, _GetRenamedFile(file));
            }

            _client.Disconnect();

            return settlements;
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Finds an unused name by adding "PROCESSED_" in front. If that name exists, it adds _1,
        /// _2 and so on at the end. Example: for "S9.zip", if "PROCESSED_S9.zip" exists, the loop
        /// sets count to 1, tries "PROCESSED_S9.zip_1", and returns it if that name is free.
        /// </summary>
        private string _GetRenamedFile(string fileName)
        {
            string renamedFile = string.Empty;

            if (_client != null)
            {
                bool doExit = false;
                int count = 0;
                string tempFileName = "PROCESSED_" + fileName;
                
                while (!doExit)
                {
                    count += 1;
                    if (!_client.FileExists(tempFileName))
                    {
                        renamedFile = tempFileName;
                        doExit = true;
                    }
                    else
                        tempFileName = string.Format("{0}{1}_{2}", "PROCESSED_", fileName, count);
                }

            }

            return renamedFile;
        }
        #endregion
    }
}
