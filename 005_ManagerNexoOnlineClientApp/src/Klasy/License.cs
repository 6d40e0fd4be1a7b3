/*
 * Decides whether the application runs in demo mode by comparing an unlock code with a digest
 * built from the serial number and a fixed suffix.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace ManagerNexoOnline.ClientApp.Klasy
{
    public class License
    {
        /// <summary>
        /// Returns false, meaning not demo, only when both strings are non-empty and the unlock
        /// code exactly matches the digest. The comparison is case-sensitive.
        /// </summary>
        public bool IsDemo(string SerialNumber, string UnlockCode)
        {
            if (SerialNumber == string.Empty)
            {
                return true;
            }

            if (UnlockCode == string.Empty)
            {
                return true;
            }

            if (UnlockCode == getMd5HashOnlyNumbers(SerialNumber + "LICENSE_SALT_PLACEHOLDER"))
            {
                return false;
            }

            return true;
        }

        private string getMd5HashOnlyNumbers(string input)
        {
            if (input == null)
            {
                return "11";
            }

            StringBuilder sb = new StringBuilder();

            try
            {
                MD5 md5Hash = MD5.Create();
                byte[] data = md5Hash.ComputeHash(Encoding.Default.GetBytes(input));

                for (int i = 0; i < data.Length; i++)
                {
                    int number;

                    // A byte is kept only if its two hex digits parse as a decimal number. 0x27
                    // gives "27" and is appended, while 0x3a gives "3a", fails and is skipped, so
                    // the result can be shorter than 32 characters.
                    try
                    {
                        number = int.Parse(data[i].ToString("x2"));
                        sb.Append(data[i].ToString("x2"));
                    }
                    catch { }
                }

            }
            catch { }

            return sb.ToString();
        }

        private string getMd5Hash(string input)
        {
            MD5 md5Hash = MD5.Create();
            byte[] data = md5Hash.ComputeHash(Encoding.Default.GetBytes(input));

            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < data.Length; i++)
            {
                sb.Append(data[i].ToString("x2").ToUpper());
            }

            return sb.ToString();
        }
    }
}
