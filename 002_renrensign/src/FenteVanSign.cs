/*
 * Signs text by appending a secret key and returning the MD5 hash of the UTF-8 bytes as lowercase
 * hex.
 */
using System.Security.Cryptography;
using System.Text;
     
namespace renrensign{
    public class FenteVanSign {
        public static string app_secret_key = "YOUR_APP_SECRET_KEY";
        public static string getSig(string textString,string secret_key){

            string s = textString;

            // A null or empty key falls back to the shared app_secret_key.
            if(secret_key != null && secret_key.Length != 0)
                s = s + secret_key;
            else
                s = s + app_secret_key;

            MD5 md5= new MD5CryptoServiceProvider();
            //获取bytes[]，详见System.Text.Encoding类
            byte[] t = Encoding.UTF8.GetBytes(s); 

            //md5哈希
            byte[] hashResult = md5.ComputeHash(t);
            //转换为String
            string result = null;
            for (int i = 0; i < hashResult.Length; i++)
            {
                // Each byte becomes two hex digits, so the 16-byte hash yields 32 characters; the
                // null start concatenates as empty.
                result += hashResult[i].ToString("x2");
            }
            
            return result;
        }
    }
}
