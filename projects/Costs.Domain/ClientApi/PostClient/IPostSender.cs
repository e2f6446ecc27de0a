/*
 * Posts a body to a URI and returns the raw response bytes.
 */
using System;

namespace Costs.ClientApi.PostClient
{
    public interface IPostSender
    {
        byte[] Send(Uri requestUri, IPostParameters parameters);
    }
}
