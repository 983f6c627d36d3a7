// Stand-in for the fingerprint SDK's ID tool (id_gen.exe), which can't be had here.
// ActivationWizard runs it as "id_gen.exe <serial file> <ID file>": it reads the serial number from
// the first file and writes this computer's ID for that serial to the second. The ID is made from
// the serial and the machine's name and identity (640 hex characters, the length the wizard wants).
// It makes an ID only; it makes no licence.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace IdGen
{
    static class Program
    {
        const int idLen = 640;

        static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: id_gen <serial file> <ID file>");
                return 2;
            }

            string serial;
            try
            {
                serial = File.ReadAllText(args[0]).Trim().ToUpperInvariant();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("id_gen: " + ex.Message);
                return 3;
            }

            if (!Regex.IsMatch(serial, "^[0-9A-F]{4}(-[0-9A-F]{4}){7}$"))
            {
                Console.Error.WriteLine("id_gen: not a valid serial number");
                return 1;
            }

            File.WriteAllText(args[1], MakeId(serial, MachineIdentity()));
            return 0;
        }

        static string MachineIdentity()
        {
            foreach (string file in new[] { "/etc/machine-id", "/var/lib/dbus/machine-id" })
                if (File.Exists(file))
                    return File.ReadAllText(file).Trim();
            return Environment.MachineName;
        }

        static string MakeId(string serial, string machine)
        {
            StringBuilder id = new StringBuilder(idLen);
            using (SHA256 sha = SHA256.Create())
            {
                for (int block = 0; id.Length < idLen; block++)
                {
                    byte[] hash = sha.ComputeHash(Encoding.ASCII.GetBytes(serial + "|" + machine + "|" + block));
                    foreach (byte b in hash)
                        id.Append(b.ToString("X2"));
                }
            }
            return id.ToString(0, idLen);
        }
    }
}
