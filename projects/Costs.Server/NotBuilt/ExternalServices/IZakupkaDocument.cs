/*
 * A document that exposes its XML as a compressed byte array.
 */
namespace Costs.Server.ExternalServices
{
    public interface IZakupkaDocument
    {
        byte[] CompressedXml { get; }
    }
}
