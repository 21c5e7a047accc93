using System.Security.Cryptography;
using System.Text;

namespace WinTray.Common.Code
{
    public static class Encryption
    {
        private const string PASSPHRASE = "REPLACE_WITH_PASSPHRASE";
        private static readonly byte[] IV = { 213, 152, 54, 93, 180, 61, 3, 217, 89, 70, 9, 186, 49, 10, 105, 237 };

        public static async Task<string> CryptAsync(bool direction, string data, string passphrase = PASSPHRASE)
        {
            return direction
                ? await EncryptAsync(data, passphrase)
                : await DecryptAsync(data, passphrase);
        }

        public static string GetRandomPassphrase()
        {
            return Convert.ToBase64String(RandomNumberGenerator.GetBytes(64))[..64];
        }

        private static async Task<string> EncryptAsync(string data, string passphrase = PASSPHRASE)
        {
            using var aes = Aes.Create();
            aes.Key = DeriveKeyFromPassword(passphrase);
            aes.IV = IV;

            using var output = new MemoryStream();
            await using var cryptoStream = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write);
            await cryptoStream.WriteAsync(Encoding.Unicode.GetBytes(data));
            await cryptoStream.FlushFinalBlockAsync();
            return Convert.ToBase64String(output.ToArray());
        }

        private static async Task<string> DecryptAsync(string data, string passphrase = PASSPHRASE)
        {
            using var aes = Aes.Create();
            aes.Key = DeriveKeyFromPassword(passphrase);
            aes.IV = IV;

            using var input = new MemoryStream(Convert.FromBase64String(data));
            await using var cryptoStream = new CryptoStream(input, aes.CreateDecryptor(), CryptoStreamMode.Read);
            using var output = new MemoryStream();
            await cryptoStream.CopyToAsync(output);
            return Encoding.Unicode.GetString(output.ToArray());
        }

        private static byte[] DeriveKeyFromPassword(string password)
        {
            byte[] emptySalt = Array.Empty<byte>();
            const int iterations = 1000;
            const int desiredKeyLength = 16; // 16 bytes equal 128 bits.
            var hashMethod = HashAlgorithmName.SHA384;
            return Rfc2898DeriveBytes.Pbkdf2(Encoding.Unicode.GetBytes(password),
                emptySalt,
                iterations,
                hashMethod,
                desiredKeyLength);
        }
    }
}
