namespace Costs.ClientApi.ExternalServices.Interfaces
{
    /// <summary>
    /// Only holds values; nothing here computes the hash or checks the size.
    /// </summary>
    public class AttachedFileProperties
    {
        /// <summary>
        /// хэш-сумма файла
        /// </summary>
        public string Hash { get; set; }

        /// <summary>
        /// Размер файла в байтах
        /// </summary>
        public long Size { get; set; }

    }
}
