using System;
using System.Linq;
using System.IO;
using System.Runtime.InteropServices;
using System.Net.Cache;
using System.Windows.Forms;
using System.Security.Cryptography;

namespace Soldalix
{
    /// <summary>
    /// AES helpers. Key and IV go straight to Aes, so their lengths must be valid AES sizes or the
    /// assignment throws CryptographicException.
    /// </summary>
    static class Encryption
    {
        public static byte[] EncryptStringToBytes_Aes(System.Security.SecureString plainText, byte[] Key, byte[] IV)
        {
            // An empty SecureString is rejected with the same ArgumentNullException as null.
            if (plainText == null || plainText.Length <= 0)
                throw new ArgumentNullException("plainText");
            if (Key == null || Key.Length == 0)
                throw new ArgumentNullException("Key");
            if (IV == null || IV.Length == 0)
                throw new ArgumentNullException("IV");
            byte[] encrypted;

            // Create an Aes object
            // with the specified key and IV.
            using (Aes aesAlg = Aes.Create())
            {
                aesAlg.Key = Key;
                aesAlg.IV = IV;

                // Create an encryptor to perform the stream transform.
                ICryptoTransform encryptor = aesAlg.CreateEncryptor(aesAlg.Key, aesAlg.IV);

                // Create the streams used for encryption.
                using (MemoryStream msEncrypt = new MemoryStream())
                {
                    using (CryptoStream csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
                    {
                        // StreamWriter writes UTF-8 by default. This matches the StreamReader in
                        // DecryptStringFromBytes_Aes.
                        using (StreamWriter swEncrypt = new StreamWriter(csEncrypt))
                        {
                            //Write all data to the stream.
                            IntPtr plainPtr = Marshal.SecureStringToGlobalAllocUnicode(plainText);
                            // The unmanaged copy of the secret is zeroed and freed even if the
                            // write throws.
                            try
                            {
                                swEncrypt.Write(Marshal.PtrToStringUni(plainPtr));
                            }
                            finally
                            {
                                Marshal.ZeroFreeGlobalAllocUnicode(plainPtr);
                            }
                        }
                        // Read only after the writer is disposed. That closes the CryptoStream and
                        // writes the final padded block, which an earlier read would miss. ToArray
                        // still works on the closed MemoryStream.
                        encrypted = msEncrypt.ToArray();
                    }
                }
            }


            // Return the encrypted bytes from the memory stream.
            return encrypted;

        }

        /// <summary>
        /// Key and IV must be the ones used to encrypt. A wrong key or altered bytes usually throws
        /// CryptographicException when padding is removed.
        /// </summary>
        public static string DecryptStringFromBytes_Aes(byte[] cipherText, byte[] Key, byte[] IV)
        {
            // Check arguments.
            if (cipherText == null || cipherText.Length == 0)
                throw new ArgumentNullException("cipherText");
            if (Key == null || Key.Length == 0)
                throw new ArgumentNullException("Key");
            if (IV == null || IV.Length == 0)
                throw new ArgumentNullException("IV");

            // Declare the string used to hold
            // the decrypted text.
            string plaintext = null;

            // Create an Aes object
            // with the specified key and IV.
            using (Aes aesAlg = Aes.Create())
            {
                aesAlg.Key = Key;
                aesAlg.IV = IV;

                // Create a decrytor to perform the stream transform.
                ICryptoTransform decryptor = aesAlg.CreateDecryptor(aesAlg.Key, aesAlg.IV);

                // Create the streams used for decryption.
                using (MemoryStream msDecrypt = new MemoryStream(cipherText))
                {
                    using (CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
                    {
                        using (StreamReader srDecrypt = new StreamReader(csDecrypt))
                        {

                            plaintext = srDecrypt.ReadToEnd();
                        }
                    }
                }

            }

            // Either the decoded text is returned or an exception propagates. The initial null is
            // never returned.
            return plaintext;

        }

    }
}
