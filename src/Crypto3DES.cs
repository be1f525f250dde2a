using System.Security.Cryptography;

namespace PRILEDOR
{
    /// <summary>
    /// Decrypts the licence tokens issued by the licence server. The 3DES key belongs to that
    /// server and is not part of this project, and none is made here: every token fails to
    /// decrypt, and the callers' catches keep the licence off.
    /// </summary>
    public class Crypto3DES
    {
        public string Decrypt3DES(string token)
        {
            throw new CryptographicException("No 3DES key: licence tokens can't be decrypted");
        }
    }
}
