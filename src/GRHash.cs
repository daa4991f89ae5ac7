using System.Security.Cryptography;
using System.Text;

public class GRHash
{
    /// <summary>
    /// The MD5 of the string in hex, so a name gives the same pref key in every run.
    /// </summary>
    public static string GetHash(string str)
    {
        using (MD5 md5 = MD5.Create())
        {
            byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(str));
            return System.BitConverter.ToString(hash).Replace("-", "").ToLowerInvariant();
        }
    }
}
