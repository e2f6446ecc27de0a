/*
 * Holds an attached file's hash text and its 64-bit size.
 */
namespace Costs.ClientApi.ExternalServices.Interfaces
{
    public class AttachedFileProperties
    {
        public string Hash { get; set; }
        public long Size { get; set; }
    }
}
