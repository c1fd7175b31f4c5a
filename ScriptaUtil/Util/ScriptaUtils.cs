using System.Security.Cryptography;
using System.Text;

namespace ScriptaUtil
{
    public static class ScriptaUtils
    {
        /// <summary>
        /// Functies die hetzelfde resultaat geven als hun PHP-tegenhanger.
        /// </summary>
        public static class PhpCompatible
        {
            /// <summary>
            /// MD5 van de tekst (UTF-8) als 32 kleine hexadecimale tekens, zoals PHP md5().
            /// </summary>
            public static string Md5Hash(string Tekst)
            {
                using (MD5 Md5 = MD5.Create())
                {
                    byte[] Hash = Md5.ComputeHash(Encoding.UTF8.GetBytes(Tekst ?? ""));
                    StringBuilder Resultaat = new StringBuilder(32);
                    foreach (byte b in Hash)
                    {
                        Resultaat.Append(b.ToString("x2"));
                    }
                    return Resultaat.ToString();
                }
            }
        }
    }
}
