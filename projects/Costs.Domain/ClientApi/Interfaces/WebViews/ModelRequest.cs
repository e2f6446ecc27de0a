/*
 * Request model holding only a SessionId string, which may be null when not set.
 */
namespace Costs.ClientApi.Interfaces.WebViews
{
    public class ModelRequest
    {
        public string SessionId { get; set; }
    }
}
