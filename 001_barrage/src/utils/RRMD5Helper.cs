/*
 * Turns strings into lowercase hexadecimal MD5 digests, and declares two native entry points in
 * renrensign.dll. getSigMD5 differs from getMD5 only by appending the secret key to the input
 * before hashing.
 */
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;

namespace barrage.utils
{
    internal class RRMD5Helper
    {
        [DllImport("renrensign.dll", EntryPoint = "getSig")]
        public static extern string getSig(string[] ss, int length, string userSecretKey);

        [DllImport("renrensign.dll", EntryPoint = "freeSig")]
        public static extern void freeSig(string sign);

        public static string getMD5(string myString)
        {
            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] bytes = Encoding.UTF8.GetBytes(myString);
            byte[] hash = md5.ComputeHash(bytes);
            // Starts as null, and concatenating with null gives just the first hex pair, so the 16
            // hash bytes build a 32-character string.
            string text = null;
            for (int i = 0; i < hash.Length; i++)
            {
                // "x2" pads each byte to two lowercase digits, so byte 10 becomes "0a".
                text += hash[i].ToString("x2");
            }
            return text;
        }

        public static string getSigMD5(string myString, string secret_key)
        {
            string text = myString + secret_key;
            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            byte[] hash = md5.ComputeHash(bytes);
            string result = null;
            for (int i = 0; i < hash.Length; i++)
            {
                result += hash[i].ToString("x2");
            }
            return result;
        }
    }
}
