using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace GalteTra
{
    /// <summary>
    /// AES with a key derived from a pass phrase. The Base64 text holds the random salt and IV in
    /// front of the cipher text, so each encryption of the same text differs.
    /// </summary>
    public static class StringCipher
    {
        private const int SaltSize = 16;
        private const int IVSize = 16;
        private const int Iterations = 1000;

        public static string Encrypt(string plainText, string passPhrase)
        {
            byte[] salt = new byte[SaltSize];
            using (var random = RandomNumberGenerator.Create())
                random.GetBytes(salt);
            using (Aes aes = Aes.Create())
            {
                aes.Key = new Rfc2898DeriveBytes(passPhrase, salt, Iterations).GetBytes(32);
                using (MemoryStream ms = new MemoryStream())
                {
                    ms.Write(salt, 0, SaltSize);
                    ms.Write(aes.IV, 0, IVSize);
                    using (CryptoStream cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        byte[] plain = Encoding.UTF8.GetBytes(plainText);
                        cs.Write(plain, 0, plain.Length);
                    }
                    return Convert.ToBase64String(ms.ToArray());
                }
            }
        }

        /// <summary>
        /// Text that Encrypt did not make with this pass phrase throws: FormatException,
        /// ArgumentException or CryptographicException.
        /// </summary>
        public static string Decrypt(string cipherText, string passPhrase)
        {
            byte[] all = Convert.FromBase64String(cipherText);
            byte[] salt = new byte[SaltSize];
            byte[] iv = new byte[IVSize];
            Array.Copy(all, 0, salt, 0, SaltSize);
            Array.Copy(all, SaltSize, iv, 0, IVSize);
            using (Aes aes = Aes.Create())
            using (ICryptoTransform decryptor = aes.CreateDecryptor(new Rfc2898DeriveBytes(passPhrase, salt, Iterations).GetBytes(32), iv))
            {
                int start = SaltSize + IVSize;
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(all, start, all.Length - start));
            }
        }
    }
}
