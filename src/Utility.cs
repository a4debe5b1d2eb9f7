/*
 * Hashes text as UTF-8 with SHA-256 and returns the 32-byte digest as 64 lowercase hex characters,
 * two per byte.
 */
using System.Security.Cryptography;
using System.Text;

public static class Utility
{
    public static string Sha256(string text)
    {
        byte[] hash = SHA256.HashData(Encoding.UTF8.GetBytes(text));
        StringBuilder builder = new StringBuilder(hash.Length * 2);
        foreach (byte b in hash)
        {
            builder.Append(b.ToString("x2"));
        }
        return builder.ToString();
    }
}
