/*
 * Builds one plain-text support report. It covers OS, processor and memory details read through
 * WMI, a hardware id from an external id_gen.exe, up to four license files, installed runtimes,
 * component assembly versions, one COM type library check, PATH and the tail of a log file.
 * getSupportInfo appends these sections in a fixed order, and when given a SplashForm it reports
 * progress at 20, 40, 60, 80 and 100. Most collectors catch their own exceptions and return an
 * error line or an empty string, so the report keeps going. A further set of public methods probe
 * trial and activation servers over HTTP, raw sockets or TCP and return the reply text or an error
 * message.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.IO;
using System.Reflection;
using System.Diagnostics;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;


namespace ActivationWizard
{
    public class SupportInfo
    {
        /// <summary>
        /// Set from the current directory by getRegisteredComponents and restored before every
        /// assembly load in AddComponentInfo, so relative DLL names resolve against the same folder
        /// each time. Before that first assignment it is null, and SetCurrentDirectory(null)
        /// throws.
        /// </summary>
        private static string componentDir;

        /// <summary>
        /// Byte limit shared by readLicFile and readLogFile. License files at or above it are
        /// listed by size only. Logs at or above it are cut to their last maxFileSize bytes.
        /// </summary>
        private const int maxFileSize = 32000;
        /// <summary>
        /// Lowest acceptable version for the runtime side-by-side folders; checkRuntimeVersion
        /// compares it as text.
        /// </summary>
        private const string runtimeVersion = "8.0.50727.762";
        /// <summary>
        /// Called only to map a component's native library into the process before its file version
        /// is read; the returned handle is not kept.
        /// </summary>
        [DllImport("kernel32.dll" , CharSet = CharSet.Auto)]
        private static extern IntPtr LoadLibrary(string fileName);




        /// <summary>
        /// Arguments come in name/path pairs for four license files, and a pair with both strings
        /// empty adds nothing. frm may be null, in which case no progress is shown. The result is
        /// every section joined in call order.
        /// </summary>
        public static string getSupportInfo(string logFileName, string paramName, string licFile, string paramName2, string licFile2, string paramName3, string licFile3, string paramName4, string licFile4, string licmodel,SplashForm frm)
        {
            String supportInfo = String.Empty;

            if (frm != null)
                frm.SetExecutionText("Collecting general info...");
                
            supportInfo += collectGeneralInfo() + "\nActivationWizard location: " + Application.StartupPath + "\n\n";
            if (frm != null)
              frm.SetExecutionValue(20);

            if (frm != null)
                frm.SetExecutionText("Collecting license information...");
            // display license information
            try
            {
                string testUuid = "";
                // Any failure, such as a missing id_gen.exe or a non-zero exit code, is swallowed
                // here, and the report continues without the hardware id line.
                testUuid = SupportInfo.getTestHWID(serialNumber);
                if (testUuid != String.Empty)
                    supportInfo += "Hardware id: " + testUuid + "\n\n";
            }
            catch
            {
            }
     


            // Each readLicFile result ends with its own newline, so the four license sections
            // stack one after another.
            supportInfo += readLicFile(paramName, licFile) + readLicFile(paramName2, licFile2) +
                readLicFile(paramName3, licFile3) + readLicFile(paramName4, licFile4) +  "\nSelected license model: " + licmodel + "\n";
            if (frm != null)
                frm.SetExecutionValue(40);




            if (frm != null)
                frm.SetExecutionText("Collecting pg information...");
            supportInfo += Services.getRunningPgsInfo() + "\n" + installedRuntimes() + "\n";
            if (frm != null)
                frm.SetExecutionValue(60);

            if (frm != null)
                frm.SetExecutionText("Checking for component registration...");
            supportInfo += getRegisteredComponents() + "\n";
            if (frm != null)
                frm.SetExecutionValue(80);


            // getComLibs has no try/catch of its own, so a registry or directory exception raised
            // there leaves getSupportInfo.
            supportInfo += getComLibs() + "\nPath: " + System.Environment.GetEnvironmentVariable("PATH") + "\n";

            if (frm != null)
              frm.SetExecutionText("Reading log file...");
            supportInfo += readLogFile(logFileName);

            if (frm != null)
            {
                frm.SetExecutionValue(100);
                frm.SetExecutionText("Diagnostic information collected.");
            }


            return supportInfo;
        }

        /// <summary>
        /// Shortest id_gen output, in characters, that getTestHWID accepts without raising its
        /// inner error.
        /// </summary>
        private const int minKeyLen = 640;
        private const string serialNumber = "SERIAL-NUMBER-PLACEHOLDER";

        /// <summary>
        /// Passes the serial to id_gen.exe through two files. The serial is written to one file,
        /// the tool is run with both file names as arguments, and the id is read back from the
        /// second file. Path.GetFileName keeps only the generated names, so both working files live
        /// in the current directory rather than the temp folder. Any failure reaches the outer
        /// catch, which wraps it in one exception and keeps the cause as the inner exception.
        /// </summary>
        static private string getTestHWID(string serial)
        {
            try
                 {
                        string serialFile = Path.GetFileName(Path.GetTempFileName());
                        string idFile = Path.GetFileName(Path.GetTempFileName());

                        StreamWriter writer = new StreamWriter(serialFile);
                        writer.Write(serial);
                        writer.Close();

                        ProcessStartInfo startInfo = new ProcessStartInfo("id_gen.exe", serialFile + " " + idFile);
                        startInfo.UseShellExecute = false;
                        startInfo.CreateNoWindow = true;
                        Process id_gen = Process.Start(startInfo);
                        // Waits at most 30 seconds. Reading ExitCode while the process is still
                        // running throws InvalidOperationException, which ends up in the outer
                        // catch.
                        id_gen.WaitForExit(30000);

                        if (id_gen.ExitCode != 0)
                            throw new Exception("Failed to generate ID. " +
                                "Please check if you entered serial number correctly.");

                        string id = "";
                        // A read failure, or an id shorter than minKeyLen, only triggers the file
                        // cleanup below; id keeps whatever was read. getSupportInfo drops the line
                        // only when the id is empty.
                        try
                        {
                            StreamReader reader = new StreamReader(idFile);
                            id = reader.ReadToEnd();
                            reader.Close();
                            if (id.Length < SupportInfo.minKeyLen)
                                throw new Exception("Bad ID length.");
                        }
                        catch
                        {
                            if (File.Exists(serialFile))
                                File.Delete(serialFile);
                            if (File.Exists(idFile))
                                File.Delete(idFile);
                        }

                        // File.Delete does not throw for a missing file, so repeating the deletion
                        // after the catch above does not fail.
                        File.Delete(serialFile);
                        File.Delete(idFile);

                        return id;
                    }
                catch (Exception e)
                    {
                        throw new Exception("Exception in generating test hardware id.", e);
                    }
        }

        /// <summary>
        /// Looks up one COM type library's registered win32 path under HKEY_CLASSES_ROOT. It then
        /// reports whether FPScannerMan.dll and an FPSmm subfolder sit next to that path, and lists
        /// the folder's file names unless there are more than 100.
        /// </summary>
        static private string getComLibs()
        {
            string result = "FPScannerManCom: ";

            RegistryKey TLib = Registry.ClassesRoot.OpenSubKey(@"TypeLib\{24E40465-FFA5-48A1-8D4D-89B660B89C44}\1.0\0\win32");
            if (TLib != null)
            {
                // The key's default value holds the library file path; its directory is the base
                // for both presence checks.
                string lib = TLib.GetValue("").ToString();
                bool fpsmmPresent = Directory.Exists(Path.GetDirectoryName(lib) + @"\FPSmm");
                result += "\nLocation: " + lib;
                result += "\nFPScannerMan.dll present: " + File.Exists(Path.GetDirectoryName(lib) + @"\FPScannerMan.dll");
                result += "\nFPSmm folder present: " + fpsmmPresent;

                result += "\nContents of FPSmm:" + "\n";
                if (fpsmmPresent)
                {
                    string[] fpfiles = Directory.GetFiles(Path.GetDirectoryName(lib) + @"\FPSmm");
                    if (fpfiles.Length > 100)
                        result += "\tNo way. More then 100 files!";
                    else foreach (string file in fpfiles)
                            result += "\t" + Path.GetFileName(file) + "\n";
                }
            }
            else result += "Not installed.";

            return result;

        }

        /// <summary>
        /// Takes the text between the third and fourth underscores of a folder name as the version
        /// and compares it with runtimeVersion as a string, not as numbers. For
        /// a_b_c_8.0.50727.762_d the version equals the minimum and passes, but 8.0.50727.42 fails
        /// because '4' sorts before '7'. A name with fewer than four underscores makes Substring
        /// get a negative length and throw, which returns false.
        /// </summary>
        private static bool checkRuntimeVersion(string str)
        {
            try
            {
                int pos1 = str.IndexOf('_', 0);
                pos1 = str.IndexOf('_', pos1 + 1);
                pos1 = str.IndexOf('_', pos1 + 1);
                int pos2 = str.IndexOf('_', pos1 + 1);
                string version = str.Substring(pos1 + 1, pos2 - (pos1 + 1));
                if (version.CompareTo(SupportInfo.runtimeVersion) >= 0)
                    return true;
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Lists every WinSxS folder, found beside the system directory, whose name contains
        /// Microsoft.VC80.CRT. found becomes true if any folder passes checkRuntimeVersion.
        /// Otherwise a note with the minimum version and the redistributable folder under the
        /// product installation folder is appended.
        /// </summary>
        static private string installedRuntimes()
        {
            string result = "Installed runtimes: ";
            bool found = false;
            try
            {
                string[] list = Directory.GetDirectories(Environment.SystemDirectory + @"\..\WinSxS", "*Microsoft.VC80.CRT*");
                foreach (string path in list)
                {
                    string name = path.Substring(path.LastIndexOf(Path.DirectorySeparatorChar) + 1);
                    if (checkRuntimeVersion(name))
                        found = true;
                    result += "\n" + name;
                }
            }
            catch (Exception e)
            {
                // A listing failure returns the names gathered so far plus the error message and
                // skips the missing-runtime note.
                return result + "Error retrieving data. " + e.Message + "\n";
            }
            if (!found)
                result += "\n\nVisual C++ Runtime not detected! You should have at least version " + runtimeVersion +
                    "\nYou can find it at <ProductInstallationFolder>" + @"\install\Visual C++ 2005 Redistributable\";
            return result + "\n";
        }

        /// <summary>
        /// Returns the text up to the first carriage return; input with none makes IndexOf return
        /// -1, so Substring throws.
        /// </summary>
        static string firstLine(string line) { return line.Substring(0, line.IndexOf('\r')); }

        /// <summary>
        /// Downloads a status page and accepts it only if its first line matches the expected
        /// heading exactly; every later line is returned with a newline appended. The text is split
        /// on '\n' alone, so a reply with \r\n endings keeps a '\r' on the heading and is reported
        /// as bad data. Any exception becomes a fixed error string.
        /// </summary>
        public static string getTrialTimeLeft()
        {
            try
            {

                WebClient transfer = new WebClient();
                string tmp = transfer.DownloadString(@"http://pserver.vendor.example/cgi-bin/stats.cgi");
                string[] lines = tmp.Split(new char[] { '\n' });
                StringBuilder res = new StringBuilder();
                if ((lines.Length == 0) || (lines[0] != "Time left for trial products:"))
                    return "Bad data received from server.";
                for (int i = 1; i < lines.Length; i++)
                    res.AppendLine(lines[i]);
                return res.ToString();
            }
            catch
            {
                return "Error retrieving data.";
            }
        }

        /// <summary>
        /// Performs a plain GET through the HTTP stack and returns either the whole body or the
        /// exception message as the same kind of text.
        /// </summary>
        public static string testTrialServerHttp()
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(@"http://203.0.113.28/cgi-bin/cgi");
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                StreamReader sr = new StreamReader(response.GetResponseStream());
                string tmp = sr.ReadToEnd();
                sr.Close();
                response.Close();
                return tmp;
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }

        /// <summary>
        /// Sends a hand-built HTTP/1.0 GET over a raw TCP socket instead of WebRequest, with
        /// 5-second send and receive timeouts. Zero bytes in the reply become newlines, headers are
        /// cut at the first blank line, and a body starting with '&lt;' is labelled as HTML.
        /// </summary>
        public static string testTrialServerSockets()
        {
            try
            {
                string httpPost = "GET /cgi-bin/cgi HTTP/1.0\r\n" +
                 "User-Agent: Socket Test\r\n\r\n";

                int bufferLen = 10000;
                byte[] bts = new byte[bufferLen];
                int timeout = 5000;
                Socket s = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                s.SendTimeout = timeout;
                s.ReceiveTimeout = timeout;
                s.Connect("203.0.113.28", 80);
                s.Send(Encoding.ASCII.GetBytes(httpPost));
                int done = 190;
                int received = 0;
                // Each Receive continues filling the buffer where the previous one stopped. The
                // loop ends once 190 bytes are in or after ten calls, whichever comes first.
                for (int i = 10; received < done && i != 0; i--)
                    received += s.Receive(bts, received, bufferLen - received, SocketFlags.None);
                s.Close();
                for (int i = 0; i < received; i++)
                    if (bts[i] == 0) bts[i] = (byte)'\n';
                bts[received] = 0x0;

                string res = Encoding.ASCII.GetString(bts, 0, received);
                // Without a blank line, IndexOf gives -1, and adding 4 starts the body at index 3.
                res = res.Substring(res.IndexOf("\r\n\r\n") + 4);
                // A null array makes TrimStart remove whitespace. An empty body makes [0] throw,
                // and that message is returned.
                if (res.TrimStart((char[])null)[0] == '<')
                    return "Bad data received. HTML text:\n " + res;

                return res;
            }
            catch (System.Exception e)
            {
                return e.Message;
            }
        }

        /// <summary>
        /// Connects to port 21, sends two blank lines and reads until at least 10 bytes arrive. The
        /// returned text skips the first 6 bytes and runs to the end of the 4096-byte buffer, so
        /// unused space comes back as trailing NUL characters.
        /// </summary>
        public static string testTrialServer()
        {
            TcpClient tc = new TcpClient();
            byte[] bs = new byte[4096];
            tc.SendTimeout = 5000;
            tc.ReceiveTimeout = 5000;
            try
            {
                tc.Connect("203.0.113.28", 21);
                if (!tc.Connected)
                    return "Can't connect";
                byte[] httpPost = Encoding.ASCII.GetBytes("\r\n\r\n");
                NetworkStream request = tc.GetStream();
                request.Write(httpPost, 0, httpPost.Length);
                request.Flush();
                int done = 10;
                int received = 0;
                while (received < done)
                    received += request.Read(bs, received, 4096 - received);
                tc.Close();
                string str = Encoding.ASCII.GetString(bs, 6, bs.Length - 6);
                return str;
            }
            catch (Exception e)
            {
                return "Error: " + e.Message;
            }
        }

        /// <summary>
        /// Downloads from the first URL and returns its text if it parses as an IP address,
        /// otherwise tries the second URL; download exceptions are not caught here.
        /// </summary>
        private static string tryGetMyIP()
        {
            string url1 = "http://www.vendor.example/cgi-bin/TOKEN_PLACEHOLDER/showmyip.cgi";
            string url2 = "http://activation2.vendor.example/cgi-bin/TOKEN_PLACEHOLDER/showmyip.cgi";
            WebClient transfer = new WebClient();
            IPAddress myIP;
            string str = Encoding.ASCII.GetString(transfer.DownloadData(url1));
            if (IPAddress.TryParse(str, out myIP))
                return str;
            string str2 = Encoding.ASCII.GetString(transfer.DownloadData(url2));
            if (IPAddress.TryParse(str2, out myIP))
                return str2;
            return "Failed to retrieve IP address";
        }

        /// <summary>
        /// Starts with the Environment platform name and replaces it with the WMI operating system
        /// name when the query succeeds, keeping only the part before the first '|'. Version
        /// numbers and service pack always come from Environment. The CPU and RAM sections follow.
        /// </summary>
        static string collectGeneralInfo()
        {
            string result = "General info:\n";
            result += "OS Version: ";
            string platform = Environment.OSVersion.Platform.ToString();
            
            try
            {
                System.Management.WqlObjectQuery objectQuery = new System.Management.WqlObjectQuery("select * from win32_OperatingSystem");
                System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(objectQuery);
                foreach (System.Management.ManagementObject o in searcher.Get())
                {
                    platform = o["Name"].ToString();
                    platform = platform.Substring(0, platform.IndexOf('|'));
                }
            }
            catch
            {
            }

            // Produces, for example, "Win32NT. Version 6.1 (Build 7601). Service Pack 1" when WMI
            // is unavailable.
            result += String.Format("{0}. Version {1}.{2} (Build {3}). {4}\n", platform,
                Environment.OSVersion.Version.Major, Environment.OSVersion.Version.Minor,
                Environment.OSVersion.Version.Build, Environment.OSVersion.ServicePack);

            result += "\n" + getCPUInformation();
            result += getRamInformation();
            return result;
        }

        /// <summary>
        /// Reports processor counts from Win32_ComputerSystem, then one numbered block per
        /// Win32_Processor instance. Properties that may be absent are read inside inner try
        /// blocks, so the rest of the block still prints. A failure outside those blocks, such as a
        /// missing Name, discards the whole section and returns an empty string.
        /// </summary>
        private static string getCPUInformation()
        {
            string result = string.Empty;
            int processorNumber = 1;
            try
            {
                result += "Processor information:" + "\n";
                System.Management.WqlObjectQuery objectQuery = new System.Management.WqlObjectQuery("select * from Win32_ComputerSystem");
                System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(objectQuery);
                foreach (System.Management.ManagementObject o in searcher.Get())
                {
                    result += "Number of processors: " + o["NumberOfProcessors"].ToString().Trim() + "\n";
                    try
                    {
                    result += "Number of logical processors: " + o["NumberOfLogicalProcessors"].ToString().Trim() + "\n";
                    }catch{}
                    result += "\n";
                    
                }

                System.Management.WqlObjectQuery objectQuery1 = new System.Management.WqlObjectQuery("select * from Win32_Processor");
                System.Management.ManagementObjectSearcher searcher1 = new System.Management.ManagementObjectSearcher(objectQuery1);
                foreach (System.Management.ManagementObject o in searcher1.Get())
                {
                    result += processorNumber.ToString() + " processor information:" + "\n";
                    processorNumber++;
                    result += "Name: " + o["Name"].ToString().Trim() + "\n";
                    result += "Max speed: " + o["MaxClockSpeed"].ToString().Trim() + " Mhz\n";
                    try
                    {
                        int temp = int.Parse(o["Architecture"].ToString().Trim());
                        string arch = "Architecture: ";
                        // Maps the Architecture code to a label, for example 9 to x64; any code
                        // without a case prints Unknown.
                        switch (temp)
                        {
                            case 0:
                                arch += "x86";
                                break;
                            case 1:
                                arch += "MIPS";
                                break;
                            case 2:
                                arch += "Alpha";
                                break;
                            case 3:
                                arch += "PowerPC";
                                break;
                            case 6:
                                arch += "Intel Itanium Processor Family (IPF)";
                                break;
                            case 9:
                                arch += "x64";
                                break;
                            default:
                                arch += "Unknown";
                                break;
                        }
                        arch += "\n";
                        result += arch;
                        result += "Cores: " + o["NumberOfCores"].ToString().Trim() +"\n";
                        // Compares counts on the same processor instance. For example, 4 cores
                        // with 8 logical processors prints "Hyperthreading enabled(8)".
                        if (int.Parse(o["NumberOfCores"].ToString().Trim()) < int.Parse(o["NumberOfLogicalProcessors"].ToString().Trim()))
                        {
                            result += "Hyperthreading enabled" + "(" + o["NumberOfLogicalProcessors"].ToString().Trim() + ")" + "\n";
                        }
                    }
                    catch { }
                    result += "\n";

                }

                return result;

            }
            catch
            {
                return string.Empty;
            }           
        }

        /// <summary>
        /// Converts each module's Capacity to whole megabytes before adding it to the total. For
        /// example, 4294967296 bytes gives 4096 Mb, and a module of 1.5 MiB counts as 1. Any
        /// failure returns an empty string, so even the heading is dropped.
        /// </summary>
        private static string getRamInformation()
        {
            string result = string.Empty;
            int totalSizeMb = 0;
            int nr = 1;
            result += "Memory information:" + "\n";
            try
            {
                System.Management.WqlObjectQuery objectQuery = new System.Management.WqlObjectQuery("select * from Win32_PhysicalMemory");
                System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(objectQuery);
                foreach (System.Management.ManagementObject o in searcher.Get())
                {
                    long sizeb = long.Parse(o["Capacity"].ToString().Trim());
                    int sizeMb = (int)(sizeb / 1024 / 1024);
                    totalSizeMb += sizeMb;
                    result += String.Format("Size {0}: {1} ({2} Mb)\n", nr, sizeb, sizeMb);
                    nr++;
                }

                result += String.Format("Total size: {0} Mb\n", totalSizeMb);
                return result;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// A name with no path prints "not selected", and a missing file prints "not found". The
        /// size comes from seeking the base stream to its end. Contents are included only below
        /// maxFileSize: a 31999-byte file is shown in full, while a 32000-byte file lists only its
        /// size and path.
        /// </summary>
        static private string readLicFile(string paramName, string licFile)
        {
            if ((paramName == "") && (licFile == ""))
                return string.Empty;
            // reads lic file to string
            string result = paramName + ":";
            try
            {
                if (licFile != "")
                {
                    if (!File.Exists(licFile)) result += " not found";
                    else
                    {
                        StreamReader sr = new StreamReader(licFile);
                        sr.BaseStream.Seek(0, SeekOrigin.End);
                        int size = (int)sr.BaseStream.Position;
                        result += " size: " + size.ToString() + " file: " + licFile;
                        if (size < SupportInfo.maxFileSize)
                        {
                            sr.BaseStream.Seek(0, SeekOrigin.Begin);
                            result += "\n" + sr.ReadToEnd();
                        }
                        sr.Close();
                    }
                }
                else result += " not selected";
            }
            catch (System.Exception e)
            {
                result += "Error retrieving data. " + e.Message + "\n";
            }
            return result + "\n";
        }

        /// <summary>
        /// An oversized log is not skipped but trimmed: the stream is positioned at size minus
        /// maxFileSize before the first read. For example, a 50000-byte log shows everything from
        /// offset 18000. A log of exactly maxFileSize bytes gets the TOO BIG note yet is read from
        /// offset 0.
        /// </summary>
        static private string readLogFile(string logFileName)
        {
            // reads log file to string
            string result = "ActivationWizard Log File:";
            try
            {
                if (File.Exists(logFileName))
                {
                    StreamReader sr = new StreamReader(logFileName);
                    sr.BaseStream.Seek(0, SeekOrigin.End);
                    int size = (int)sr.BaseStream.Position;
                    if (size < maxFileSize)
                        sr.BaseStream.Seek(0, SeekOrigin.Begin);
                    else
                    {
                        result += " TOO BIG. Showing last " + maxFileSize.ToString() + " bytes";
                        sr.BaseStream.Seek(size - maxFileSize, SeekOrigin.Begin);
                    }
                    result += "\n" + sr.ReadToEnd();
                    sr.Close();
                }
                else result += " not found";
            }
            catch (System.Exception e)
            {
                result += "Error retrieving data. " + e.Message + "\n";
            }
            return result;
        }

        static private string getMyVersion()
        {
            return System.Reflection.Assembly.GetExecutingAssembly().GetName().
                    Version.ToString();
        }

        /// <summary>
        /// Stores the current directory in componentDir before any AddComponentInfo call. It then
        /// lists the .NET runtime version, this assembly's version and each component. The
        /// "Created" time here is the last write time of the startup folder path.
        /// </summary>
        public static string getRegisteredComponents()
        {
            // returns info about currently registered components
            string result = "";

            componentDir = Directory.GetCurrentDirectory();

            result += "Component info:\n"
                  + "Microsoft .NET Framework: Ver " + Environment.Version.ToString() + "\n"
                  + "ActivationWizardDotNet: Ver " + getMyVersion() + ", Created: " + File.GetLastWriteTime(Application.StartupPath) + "\n"
                  + tryAddCompInfo("Neurotec.NCore", "Neurotec.dll")
                  + tryAddCompInfo("Neurotec.Images.NImages", "Neurotec.Images.dll");

            result += tryAddCompInfo("Neurotec.Biometrics.FPScannerMan", "Neurotec.Biometrics.FPScannerMan.dll")
            + tryAddCompInfo("Neurotec.Biometrics.VFExtractor", "Neurotec.Biometrics.VFExtractor.dll")
            + tryAddCompInfo("Neurotec.Biometrics.VFMatcher", "Neurotec.Biometrics.VFMatcher.dll")
            + tryAddCompInfo("Neurotec.Biometrics.NFRecord", "Neurotec.Biometrics.NFRecord.dll")
            + tryAddCompInfo("Neurotec.Biometrics.Gui.NFView", "Neurotec.Biometrics.Gui.NFView.dll");

            return result;
        }

        /// <summary>
        /// Turns any exception from AddComponentInfo into one error line naming the type. Examples
        /// are a type absent from the assembly or an assembly without a title attribute.
        /// </summary>
        static private string tryAddCompInfo(string fullTypeName, string dllName)
        {
            try { return AddComponentInfo(fullTypeName, dllName) + "\n"; }
            catch (Exception e)
            {
                return fullTypeName + ": Error retrieving data. " + e.Message + "\n";
            }
        }

        /// <summary>
        /// Overload for components whose DLL file name is the type name plus ".dll".
        /// </summary>
        static private string tryAddCompInfo(string fullTypeName)
        {
            return tryAddCompInfo(fullTypeName, fullTypeName + ".dll"); 
        }

 
        /// <summary>
        /// Loads the assembly relative to componentDir and builds one line from its title and
        /// version, preferring the informational version when present. A readable bool IsRegistered
        /// property is read with a null target, so an instance property throws and counts as No. A
        /// static string field DllName adds the native library's file version on a second line.
        /// </summary>
        static private string AddComponentInfo(string fullTypeName, string dllName)
        {
            Directory.SetCurrentDirectory(componentDir);
            Assembly comp;
            try
            {
                comp = Assembly.LoadFrom(dllName);
            }
            catch (Exception e)
            {
                // The caller still appends the newline, so a load failure costs only this
                // component's line.
                return fullTypeName + ": " + e.Message;
            }
            Type compType = comp.GetType(fullTypeName);
            PropertyInfo isRegistered = compType.GetProperty("IsRegistered");

            if ((isRegistered == null) || (isRegistered.PropertyType != typeof(bool)) || !isRegistered.CanRead)
                isRegistered = null;

            AssemblyTitleAttribute title = (AssemblyTitleAttribute)comp.GetCustomAttributes(typeof(AssemblyTitleAttribute), false)[0];
            Version version = comp.GetName().Version;
            AssemblyInformationalVersionAttribute[] informationalVersions = (AssemblyInformationalVersionAttribute[])comp.GetCustomAttributes(typeof(AssemblyInformationalVersionAttribute), false);
            AssemblyCopyrightAttribute copyright = (AssemblyCopyrightAttribute)comp.GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false)[0];
            String result;
            if (isRegistered != null)
            {
                bool reg = false;
                try { reg = (bool)isRegistered.GetValue(null, null); }
                catch { }
                String regs = reg ? "Yes" : "No";
                result = String.Format("{0}: Ver {1}, IsReg: {2}", title.Title, informationalVersions.Length == 0 ? version.ToString() : informationalVersions[0].InformationalVersion, regs);
            }
            else
                result = String.Format("{0}: Ver {1}", title.Title, informationalVersions.Length == 0 ? version.ToString() : informationalVersions[0].InformationalVersion);
            result += ", Created: " + File.GetLastWriteTime(dllName);
            String libName = null;
            // try to get native code library
            FieldInfo dnFi = compType.GetField("DllName");
            if ((dnFi != null) && (dnFi.FieldType == typeof(String)) && dnFi.IsStatic)
            {
                libName = (String)dnFi.GetValue(null);
            }
            if (libName != null)
            {
                FileVersionInfo ncf = null;
                try
                {
                    //load library to read version
                    LoadLibrary(libName);
                    // A failure here returns only the type name and message, discarding the
                    // managed version text already built.
                    ncf = FileVersionInfo.GetVersionInfo(libName);
                }
                catch (Exception e)
                {
                    return fullTypeName + ": " + e.Message;
                }

                if (ncf != null)
                    result = String.Format("{0}\n    {1}: Ver {2}", result, ncf.FileDescription, 
                        (new Version(ncf.FileMajorPart, ncf.FileMinorPart, ncf.FileBuildPart, ncf.FilePrivatePart)).ToString());
                result += ", Created: " + File.GetLastWriteTime(libName);
            }




            return result;
        }

    }

}
