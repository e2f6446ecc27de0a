/*
 * Describes a POST body: its Content-Type header value and its serialized bytes.
 */
namespace Costs.ClientApi.PostClient
{
    public interface IPostParameters
    {
        string ContentType { get; }

        byte[] ToByteArray();
    }
}
