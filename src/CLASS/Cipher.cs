using System;
using System.Security.Cryptography;
using System.Text;

namespace ElviRel.CLASS
{
    /// <summary>
    /// Deterministic, reversible encryption to Base64 text: the same text and purpose always give
    /// the same cipher text, because the code compares cipher texts and keeps them in WHERE clauses.
    /// </summary>
    static class Cipher
    {
        /// <summary>
        /// The key is the full 32-byte SHA-256 of "ElviRel." plus purpose, and the IV is its first
        /// 16 bytes. A fixed key and IV per purpose gives the same output for the same text. Each
        /// purpose has its own key, so text encrypted under one purpose won't decrypt under
        /// another.
        /// </summary>
        static Aes Create(string purpose)
        {
            Aes aes = Aes.Create();
            using (SHA256 sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes("ElviRel." + purpose));
                byte[] iv = new byte[16];
                Array.Copy(hash, iv, 16);
                aes.Key = hash;
                aes.IV = iv;
            }
            return aes;
        }

        public static string Encrypt(string purpose, string text)
        {
            using (Aes aes = Create(purpose))
            using (ICryptoTransform enc = aes.CreateEncryptor())
            {
                // Null encrypts like "". With the default padding, 0–15 bytes give one 16-byte
                // block (24 Base64 chars), and 16 bytes give 32 (44 chars).
                byte[] plain = Encoding.UTF8.GetBytes(text ?? "");
                return Convert.ToBase64String(enc.TransformFinalBlock(plain, 0, plain.Length));
            }
        }

        public static string Decrypt(string purpose, string text)
        {
            using (Aes aes = Create(purpose))
            using (ICryptoTransform dec = aes.CreateDecryptor())
            {
                // Input that isn't Base64 throws FormatException.
                byte[] cipher = Convert.FromBase64String(text ?? "");
                return Encoding.UTF8.GetString(dec.TransformFinalBlock(cipher, 0, cipher.Length));
            }
        }
    }

    public static class EDPassword
    {
        public static string Encrypt(string text) => Cipher.Encrypt("password", text);
        public static string Decrypt(string text) => Cipher.Decrypt("password", text);
    }

    public static class EDIActive
    {
        public static string Encrypt(string text) => Cipher.Encrypt("active", text);
        public static string Decrypt(string text) => Cipher.Decrypt("active", text);
    }

    public static class EDDate
    {
        public static string Encrypt(string text) => Cipher.Encrypt("date", text);
        public static string Decrypt(string text) => Cipher.Decrypt("date", text);
    }

    public static class EDLicense
    {
        public static string Encrypt(string text) => Cipher.Encrypt("license", text);
        public static string Decrypt(string text) => Cipher.Decrypt("license", text);
    }

    public static class EDEncryptEnroll
    {
        public static string Encrypt(string text) => Cipher.Encrypt("enroll", text);
    }
}
