/*
 * Turns strings into hex text made of a fresh random IV, the AES ciphertext of the text's UTF-8
 * bytes, and an HMAC-SHA256 tag over both. Decrypt checks that tag before it decrypts anything.
 * The AES key and the MAC key are both SHA-256 hashes derived from one key string, so a key string
 * of any length works. GenerateKey hands every caller the same process-wide key string, which
 * comes from appSettings or is made at random once.
 */
namespace Business.Common.Encrypt
{
    using System;
    using System.Configuration;
    using System.IO;
    using System.Security.Cryptography;
    using System.Text;

    /// <summary>
    /// 字符串加密解密（AES），密文为十六进制字符串，可直接保存在Cookie中
    /// </summary>
    public static class EncryptString
    {
        /// <summary>
        /// 密钥：appSettings 的 EncryptKey；未设置时为本进程随机生成的密钥
        /// </summary>
        private static readonly string Key = ConfigurationManager.AppSettings["EncryptKey"] ?? NewKey();

        /// <summary>
        /// 生成密钥：每次调用返回同一个密钥，
        /// 这样一个页面用它写入的Cookie，下一次请求的页面用它自己的密钥也能读出
        /// </summary>
        public static string GenerateKey()
        {
            return Key;
        }

        /// <summary>
        /// Without EncryptKey this random key lasts only as long as the process, so text encrypted
        /// with it before a restart fails the MAC check in Decrypt afterwards.
        /// </summary>
        private static string NewKey()
        {
            // 32 random bytes become a 64-character hex string. Its length does not matter,
            // because CreateAes and ComputeMac hash it.
            byte[] bytes = new byte[32];
            using (RandomNumberGenerator random = RandomNumberGenerator.Create())
            {
                random.GetBytes(bytes);
            }
            return ToHex(bytes);
        }

        /// <summary>
        /// 加密
        /// </summary>
        /// <param name="text">明文</param>
        /// <param name="key">密钥</param>
        /// <returns>十六进制密文（随机IV在前）</returns>
        public static string Encrypt(string text, string key)
        {
            using (Aes aes = CreateAes(key))
            {
                // A new IV on each call makes the same text encrypt differently every time.
                aes.GenerateIV();
                using (MemoryStream stream = new MemoryStream())
                {
                    stream.Write(aes.IV, 0, aes.IV.Length);
                    using (CryptoStream crypto = new CryptoStream(stream, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        byte[] bytes = Encoding.UTF8.GetBytes(text);
                        crypto.Write(bytes, 0, bytes.Length);
                    }
                    // This is read only after the CryptoStream is disposed, because disposing it
                    // writes the final padded block. For example, "abc" pads to one 16-byte block,
                    // so data holds 32 bytes and the result is 64 hex characters plus a
                    // 64-character tag.
                    byte[] data = stream.ToArray();
                    return ToHex(data) + ToHex(ComputeMac(key, data, data.Length));
                }
            }
        }

        /// <summary>
        /// 解密
        /// </summary>
        /// <param name="text">Encrypt 得到的十六进制密文</param>
        /// <param name="key">密钥</param>
        /// <returns>明文</returns>
        public static string Decrypt(string text, string key)
        {
            byte[] bytes = FromHex(text);
            using (Aes aes = CreateAes(key))
            {
                int ivLength = aes.BlockSize / 8;
                // The last 32 bytes are the HMAC-SHA256 tag, and ivLength is 16 for AES's 128-bit
                // block.
                int dataLength = bytes.Length - 32;
                if (dataLength < ivLength)
                {
                    throw new CryptographicException();
                }
                byte[] mac = ComputeMac(key, bytes, dataLength);
                // Every byte pair is compared and the differences are ORed together, so the loop
                // does not stop at the first mismatch.
                int diff = 0;
                for (int i = 0; i < mac.Length; i++)
                {
                    diff |= mac[i] ^ bytes[dataLength + i];
                }
                if (diff != 0)
                {
                    throw new CryptographicException();
                }
                byte[] iv = new byte[ivLength];
                Array.Copy(bytes, iv, ivLength);
                aes.IV = iv;
                using (ICryptoTransform decryptor = aes.CreateDecryptor())
                {
                    // Only the bytes between the 16-byte IV and the 32-byte tag are decrypted.
                    byte[] plain = decryptor.TransformFinalBlock(bytes, ivLength, dataLength - ivLength);
                    return Encoding.UTF8.GetString(plain);
                }
            }
        }

        /// <summary>
        /// The MAC key is the SHA-256 of "mac:" plus the key, so it differs from the AES key, which
        /// is the SHA-256 of the key alone.
        /// </summary>
        private static byte[] ComputeMac(string key, byte[] data, int count)
        {
            using (SHA256 sha = SHA256.Create())
            using (HMACSHA256 hmac = new HMACSHA256(sha.ComputeHash(Encoding.UTF8.GetBytes("mac:" + key))))
            {
                return hmac.ComputeHash(data, 0, count);
            }
        }

        private static Aes CreateAes(string key)
        {
            Aes aes = Aes.Create();
            using (SHA256 sha = SHA256.Create())
            {
                aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(key));
            }
            return aes;
        }

        private static string ToHex(byte[] bytes)
        {
            StringBuilder hex = new StringBuilder(bytes.Length * 2);
            foreach (byte b in bytes)
            {
                hex.Append(b.ToString("x2"));
            }
            return hex.ToString();
        }

        private static byte[] FromHex(string hex)
        {
            // An odd trailing hex digit is dropped, and a non-hex pair makes Convert.ToByte throw
            // FormatException.
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            }
            return bytes;
        }
    }
}
