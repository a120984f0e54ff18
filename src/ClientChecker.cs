using System;
using System.IO;
using System.Security.Cryptography;

namespace ClientUpdater
{
    public static class ClientChecker
    {
        /// <summary>
        /// The file's MD5 as lowercase hex, as md5sum prints it.
        /// </summary>
        public static string GenerateFileMD5(string path)
        {
            using (MD5 md5 = MD5.Create())
            using (FileStream stream = File.OpenRead(path))
                return BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", "").ToLowerInvariant();
        }
    }
}
