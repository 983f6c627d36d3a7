// Stand-in for Rebex's SFTP client (Rebex.Net), which cannot be had here: the client that
// ACHDirect.FTP uses to fetch the processor's settlement files. It hands the work on to SSH.NET.
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using Renci.SshNet;
using Renci.SshNet.Sftp;

namespace Rebex.Net
{
    /// <summary>
    /// An SFTP session: Connect names the server, Login opens the session, and the file calls
    /// work relative to the current directory.
    /// </summary>
    public class Sftp
    {
        private string _host;
        private int _port = 22;
        private SftpClient _client;

        public void Connect(string serverName)
        {
            _host = serverName;
        }

        public void Login(string userName, string password)
        {
            _client = new SftpClient(_host, _port, userName, password);
            _client.Connect();
        }

        public void ChangeDirectory(string remotePath)
        {
            _client.ChangeDirectory(remotePath);
        }

        public SftpItemCollection GetList()
        {
            return new SftpItemCollection(_client.ListDirectory(_client.WorkingDirectory));
        }

        /// <summary>
        /// Writes the remote file into the stream and returns the number of bytes written.
        /// </summary>
        public long GetFile(string remotePath, Stream outputStream)
        {
            long start = outputStream.Position;
            _client.DownloadFile(remotePath, outputStream);
            return outputStream.Position - start;
        }

        public void Rename(string fromPath, string toPath)
        {
            _client.RenameFile(fromPath, toPath);
        }

        public bool FileExists(string remotePath)
        {
            return _client.Exists(remotePath);
        }

        public void Disconnect()
        {
            if (_client != null)
            {
                _client.Disconnect();
                _client.Dispose();
                _client = null;
            }
        }
    }

    /// <summary>
    /// The entries of a remote directory.
    /// </summary>
    public class SftpItemCollection
    {
        private readonly List<ISftpFile> _items = new List<ISftpFile>();

        internal SftpItemCollection(IEnumerable<ISftpFile> items)
        {
            _items.AddRange(items);
        }

        /// <summary>
        /// Names of the regular files that match the mask, where * stands for any run of
        /// characters and ? for one.
        /// </summary>
        public string[] GetFiles(string mask)
        {
            Regex regex = new Regex("^" + Regex.Escape(mask).Replace(@"\*", ".*").Replace(@"\?", ".") + "$");
            List<string> names = new List<string>();
            foreach (ISftpFile item in _items)
            {
                if (item.IsRegularFile && regex.IsMatch(item.Name))
                    names.Add(item.Name);
            }
            return names.ToArray();
        }
    }
}
