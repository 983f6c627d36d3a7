// Stand-in for the old DotNetZip namespace Ionic.Utils.Zip that RestoreDataBase uses for backups:
// the members it calls, handed on to DotNetZip 1.16.0 (Ionic.Zip).
namespace Ionic.Utils.Zip
{
    public class ZipFile
    {
        private readonly Ionic.Zip.ZipFile _zip;

        /// <summary>
        /// Opens the archive when the file exists; otherwise Save creates it.
        /// </summary>
        public ZipFile(string fileName)
        {
            _zip = System.IO.File.Exists(fileName) ? Ionic.Zip.ZipFile.Read(fileName) : new Ionic.Zip.ZipFile(fileName);
        }

        public void ExtractAll(string path, bool wantOverwrite)
        {
            _zip.ExtractAll(path, wantOverwrite ? Ionic.Zip.ExtractExistingFileAction.OverwriteSilently : Ionic.Zip.ExtractExistingFileAction.Throw);
        }

        public void AddDirectory(string directoryOnDisk, string directoryPathInArchive)
        {
            _zip.AddDirectory(directoryOnDisk, directoryPathInArchive);
        }

        public void Save()
        {
            _zip.Save();
        }
    }
}
