/*
 * Encrypts and decrypts text with AES, using a fixed IV and turning a passphrase into a 128-bit
 * key through PBKDF2 with SHA-384. CryptAsync picks the direction, and ciphertext travels as
 * Base64 of UTF-16 bytes. Decryption needs the same passphrase and IV that encrypted the text.
 * GetRandomPassphrase supplies random passphrases.
 */
using System.Security.Cryptography;
using System.Text;
using Org.BouncyCastle.Crypto.Digests;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Parameters;

namespace WinTray.Common.Code
{
    public static class Encryption
    {
        private const string PASSPHRASE = "REPLACE_WITH_PASSPHRASE";
        private static readonly byte[] IV = { 213, 152, 54, 93, 180, 61, 3, 217, 89, 70, 9, 186, 49, 10, 105, 237 };

        /// <summary>
        /// direction true encrypts and false decrypts; the passphrase defaults to the built-in
        /// constant.
        /// </summary>
        public static async Task<string> CryptAsync(bool direction, string data, string passphrase = PASSPHRASE)
        {
            return direction
                ? await EncryptAsync(data, passphrase)
                : await DecryptAsync(data, passphrase);
        }

        public static string GetRandomPassphrase()
        {
            var bytes = new byte[64];
            using (var random = RandomNumberGenerator.Create()) random.GetBytes(bytes);
            // 64 random bytes encode to 88 Base64 characters, and the slice keeps the first 64, so
            // the result always has 64 characters.
            return Convert.ToBase64String(bytes)[..64];
        }

        private static async Task<string> EncryptAsync(string data, string passphrase = PASSPHRASE)
        {
            using var aes = Aes.Create();
            aes.Key = DeriveKeyFromPassword(passphrase);
            aes.IV = IV;

            using var output = new MemoryStream();
            using var cryptoStream = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write);
            // UTF-16 gives two bytes per character, so "ab" becomes 4 bytes, which the default
            // PKCS7 padding fills out to one 16-byte block and 24 Base64 characters.
            var bytes = Encoding.Unicode.GetBytes(data);
            await cryptoStream.WriteAsync(bytes, 0, bytes.Length);
            // Writes the padded final block before output is read; without it the last block would
            // be missing from ToArray.
            cryptoStream.FlushFinalBlock();
            return Convert.ToBase64String(output.ToArray());
        }

        private static async Task<string> DecryptAsync(string data, string passphrase = PASSPHRASE)
        {
            using var aes = Aes.Create();
            aes.Key = DeriveKeyFromPassword(passphrase);
            aes.IV = IV;

            // Input that is not Base64 throws here, and a wrong passphrase usually fails at
            // padding removal during the copy; both exceptions reach the caller.
            using var input = new MemoryStream(Convert.FromBase64String(data));
            using var cryptoStream = new CryptoStream(input, aes.CreateDecryptor(), CryptoStreamMode.Read);
            using var output = new MemoryStream();
            await cryptoStream.CopyToAsync(output);
            return Encoding.Unicode.GetString(output.ToArray());
        }

        private static byte[] DeriveKeyFromPassword(string password)
        {
            byte[] emptySalt = Array.Empty<byte>();
            const int iterations = 1000;
            const int desiredKeyLength = 16; // 16 bytes equal 128 bits.
            // PBKDF2 with HMAC-SHA384; net48's Rfc2898DeriveBytes refuses an empty salt
            var generator = new Pkcs5S2ParametersGenerator(new Sha384Digest());
            generator.Init(Encoding.Unicode.GetBytes(password),
                emptySalt,
                iterations);
            // The generator takes the size in bits, so 16 bytes become 128 and the key suits
            // AES-128.
            return ((KeyParameter)generator.GenerateDerivedMacParameters(desiredKeyLength * 8)).GetKey();
        }
    }
}
