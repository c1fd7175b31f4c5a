using System;
using System.Security;
using System.Security.Cryptography;
using System.Text;

namespace ScriptaUtil
{
    /// <summary>
    /// Versleuteling van teksten die in de database bewaard worden (paden, instellingen), met een
    /// sleutel van de applicatie: TripleDES (ECB, PKCS7), resultaat als Base64.
    /// </summary>
    public static class Encryptie
    {
        /// <summary>
        /// Versleutelt Tekst. MetHashing: de sleutel is de MD5-hash van Sleutel, anders de eerste 24
        /// bytes van Sleutel zelf.
        /// </summary>
        public static string Encrypt(string Tekst, bool MetHashing, string Sleutel)
        {
            byte[] Invoer = Encoding.UTF8.GetBytes(Tekst ?? "");
            using (TripleDESCryptoServiceProvider Des = MaakDes(MetHashing, Sleutel))
            using (ICryptoTransform Versleutelaar = Des.CreateEncryptor())
            {
                byte[] Uitvoer = Versleutelaar.TransformFinalBlock(Invoer, 0, Invoer.Length);
                return Convert.ToBase64String(Uitvoer, 0, Uitvoer.Length);
            }
        }

        /// <summary>
        /// Ontsleutelt een tekst van Encrypt met dezelfde sleutel; een tekst die niet te ontsleutelen is
        /// geeft "".
        /// </summary>
        public static string Decrypt(string Tekst, bool MetHashing, string Sleutel)
        {
            try
            {
                byte[] Invoer = Convert.FromBase64String(Tekst ?? "");
                using (TripleDESCryptoServiceProvider Des = MaakDes(MetHashing, Sleutel))
                using (ICryptoTransform Ontsleutelaar = Des.CreateDecryptor())
                {
                    byte[] Uitvoer = Ontsleutelaar.TransformFinalBlock(Invoer, 0, Invoer.Length);
                    return Encoding.UTF8.GetString(Uitvoer);
                }
            }
            catch (FormatException)
            {
                return "";
            }
            catch (CryptographicException)
            {
                return "";
            }
        }

        /// <summary>
        /// Zet een tekst om in een (alleen-lezen) SecureString.
        /// </summary>
        public static SecureString ToSecureString(string Tekst)
        {
            SecureString Resultaat = new SecureString();
            foreach (char Teken in Tekst ?? "")
            {
                Resultaat.AppendChar(Teken);
            }
            Resultaat.MakeReadOnly();
            return Resultaat;
        }

        static TripleDESCryptoServiceProvider MaakDes(bool MetHashing, string Sleutel)
        {
            byte[] SleutelBytes;
            if (MetHashing)
            {
                using (MD5CryptoServiceProvider Md5 = new MD5CryptoServiceProvider())
                {
                    SleutelBytes = Md5.ComputeHash(Encoding.UTF8.GetBytes(Sleutel ?? ""));
                }
            }
            else
            {
                SleutelBytes = new byte[24];
                byte[] Bron = Encoding.UTF8.GetBytes(Sleutel ?? "");
                Array.Copy(Bron, SleutelBytes, Math.Min(Bron.Length, 24));
            }
            return new TripleDESCryptoServiceProvider { Key = SleutelBytes, Mode = CipherMode.ECB, Padding = PaddingMode.PKCS7 };
        }
    }
}
