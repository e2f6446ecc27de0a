namespace Costs.Tools.Core
{
    /// <summary>
    /// шифрование строк
    /// </summary>
    public interface ICryptoServiceProvider
    {
        /// <summary>
        /// шифровать строку
        /// </summary>
        string Encrypt(string plainText);

        /// <summary>
        /// расшифровать строку
        /// </summary>
        string Decrypt(string cipherText);
    }
}
