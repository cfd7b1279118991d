using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace DORBETRA.Elrerio.Utility
{
    /// <summary>
    /// Cifrado AES de los datos guardados y de los ajustes. El mismo texto da siempre el mismo
    /// cifrado, porque las consultas comparan valores cifrados.
    /// </summary>
    public class Encryption
    {
        private const string KeyCode = "DORBETRA.Elrerio";

        private static SymmetricAlgorithm Create()
        {
            var aes = Aes.Create();
            var key = Encoding.UTF8.GetBytes(KeyCode);
            using (var sha = SHA256.Create())
                aes.Key = sha.ComputeHash(key);
            using (var md5 = MD5.Create())
                aes.IV = md5.ComputeHash(key);
            return aes;
        }

        public static string Encrypt(string text)
        {
            if (string.IsNullOrEmpty(text))
                return text;
            using (var aes = Create())
            using (var encryptor = aes.CreateEncryptor())
            {
                var data = Encoding.UTF8.GetBytes(text);
                return Convert.ToBase64String(encryptor.TransformFinalBlock(data, 0, data.Length));
            }
        }

        /// <summary>
        /// A text that is not one this class encrypted (plain, or already decrypted) comes back as it is.
        /// </summary>
        public static string Decrypt(string text)
        {
            if (string.IsNullOrEmpty(text))
                return text;
            using (var aes = Create())
            using (var decryptor = aes.CreateDecryptor())
            {
                try
                {
                    var data = Convert.FromBase64String(text);
                    return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, 0, data.Length));
                }
                catch (FormatException) { return text; }
                catch (ArgumentException) { return text; }   // Mono: a plain text of valid base64 length that is no whole block
                catch (CryptographicException) { return text; }
            }
        }

        /// <summary>
        /// Decrypts each space-separated part of a name.
        /// </summary>
        public static string DecryptFullName(string fullName)
        {
            if (fullName == null)
                return string.Empty;
            return string.Join(" ", fullName.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(Decrypt));
        }
    }

    /// <summary>
    /// The same cipher under the name the Model and the main site call it by.
    /// </summary>
    public class AES : Encryption
    {
    }
}
