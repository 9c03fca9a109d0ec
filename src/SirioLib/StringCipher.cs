using System;

namespace SirioLib
{
    /// <summary>
    /// The string cipher of the licence's module keys. The licence scheme is not part of this
    /// source, so both methods always throw, and the licence check stays in force.
    /// </summary>
    public static class StringCipher
    {
        public static string Encrypt(string plainText, string password)
        {
            throw new NotSupportedException("The licence scheme is not part of this source.");
        }

        public static string Decrypt(string cipherText, string password)
        {
            throw new NotSupportedException("The licence scheme is not part of this source.");
        }
    }
}
