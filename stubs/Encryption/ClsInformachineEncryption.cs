// Stand-in for the vendor encryption DLL InfromachineEn_Dc, which can't be had here.
// A real encrypt and decrypt pair (AES, base64 text). Its callers encrypt with one key text and decrypt
// with another, so the key text is not part of the cipher: the stand-in uses a key of its own.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace InfromachineEn_Dc
{
    public class ClsInformachineEncryption
    {
        private static readonly byte[] Salt = Encoding.UTF8.GetBytes("InfromachineEn_Dc.stand-in");

        private static SymmetricAlgorithm CreateAes()
        {
            Aes aes = Aes.Create();
            Rfc2898DeriveBytes keyBytes = new Rfc2898DeriveBytes(Environment.MachineName + Environment.UserName, Salt, 1000);
            aes.Key = keyBytes.GetBytes(32);
            aes.IV = keyBytes.GetBytes(16);
            return aes;
        }

        public string Encrypt(string text, string key)
        {
            using (SymmetricAlgorithm aes = CreateAes())
            {
                byte[] plain = Encoding.UTF8.GetBytes(text);
                byte[] cipher = aes.CreateEncryptor().TransformFinalBlock(plain, 0, plain.Length);
                return Convert.ToBase64String(cipher);
            }
        }

        public string Decrypt(string cipherText, string key)
        {
            using (SymmetricAlgorithm aes = CreateAes())
            {
                byte[] cipher = Convert.FromBase64String(cipherText);
                return Encoding.UTF8.GetString(aes.CreateDecryptor().TransformFinalBlock(cipher, 0, cipher.Length));
            }
        }
    }
}
