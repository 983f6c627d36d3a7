// Stand-in for the EACompression zip library, which cannot be had here: the archive reader that
// ACHDirect.FTP uses to open the processor's settlement files. It hands the work on to DotNetZip.
using System.Collections.Generic;
using System.IO;

namespace EACompression
{
    /// <summary>
    /// A zip archive loaded from a stream; its entries are listed in Files and read with ExtractTo.
    /// </summary>
    public class ZipArchive
    {
        private Ionic.Zip.ZipFile _zip;
        private ZipFile[] _files = new ZipFile[0];

        /// <summary>
        /// The library's licence key is taken and not checked: the stand-in needs none.
        /// </summary>
        public ZipArchive(string licenseKey)
        {
        }

        public ZipFile[] Files
        {
            get { return _files; }
        }

        /// <summary>
        /// Reads the archive held in the stream, from its start, whatever the stream's position.
        /// </summary>
        public void Load(Stream stream)
        {
            if (stream.CanSeek)
                stream.Position = 0;
            _zip = Ionic.Zip.ZipFile.Read(stream);
            List<ZipFile> files = new List<ZipFile>();
            foreach (Ionic.Zip.ZipEntry entry in _zip.Entries)
                files.Add(new ZipFile(entry));
            _files = files.ToArray();
        }

        /// <summary>
        /// Returns the entry's content; an encrypted entry is read with the password.
        /// </summary>
        public byte[] ExtractTo(ZipFile file, string password)
        {
            MemoryStream ms = new MemoryStream();
            if (file.Entry.UsesEncryption)
                file.Entry.ExtractWithPassword(ms, password);
            else
                file.Entry.Extract(ms);
            return ms.ToArray();
        }
    }

    /// <summary>
    /// One entry of a ZipArchive.
    /// </summary>
    public class ZipFile
    {
        internal ZipFile(Ionic.Zip.ZipEntry entry)
        {
            Entry = entry;
        }

        internal Ionic.Zip.ZipEntry Entry { get; private set; }

        public bool IsDirectory
        {
            get { return Entry.IsDirectory; }
        }
    }
}
