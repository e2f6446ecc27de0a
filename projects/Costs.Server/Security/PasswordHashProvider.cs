/*
 * Produces and verifies PBKDF2 password hashes using Rfc2898DeriveBytes with 10000 iterations. The
 * stored string is Base64 of 36 bytes: a random 16-byte salt followed by the 20-byte derived key.
 * Verification recovers the salt from that layout and recomputes the key.
 */
using System;
using System.Security.Cryptography;

namespace Costs.Server.Security
{
    public class PasswordHashProvider : IPasswordHashProvider
    {
        public string GetHash(string password)
        {
            const int hashSize = 20, iterations = 10000;

            // Generate salt
            var saltStore = new byte[16];
            new RNGCryptoServiceProvider().GetBytes(saltStore);
            var pbkdf2 = new Rfc2898DeriveBytes(password, saltStore, iterations);

            var hashStore = pbkdf2.GetBytes(hashSize);

            // 16 salt bytes plus 20 hash bytes give 36 bytes, which Base64 encodes as 48
            // characters.
            var hash = new byte[36];
            Array.Copy(saltStore, 0, hash, 0, 16);
            Array.Copy(hashStore, 0, hash, 16, hashSize);

            return Convert.ToBase64String(hash);
        }

        public bool IsPasswordValid(string password, string hash)
        {
            // A blank stored hash never matches any password.
            if (string.IsNullOrWhiteSpace(hash))    // empty password
                return false;

            // These constants must equal those in GetHash, otherwise previously stored hashes no
            // longer verify.
            const int hashSize = 20, iterations = 10000;

            var hashBytes = Convert.FromBase64String(hash);

            var saltStore = new byte[16];
            Array.Copy(hashBytes, 0, saltStore, 0, 16);
            var pbkdf2 = new Rfc2898DeriveBytes(password, saltStore, iterations);
            var hashStore = pbkdf2.GetBytes(hashSize);

            // Only bytes 16 to 35 are compared, since the first 16 are the salt already reused to
            // derive hashStore; the first mismatch returns false.
            for (int i = 0; i < hashSize; i++)
            {
                if (hashBytes[i + 16] != hashStore[i])
                    return false;
                
            }
            return true;
        }
    }
}
