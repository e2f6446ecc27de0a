namespace Costs.ServerControlCenter.Infrastructure
{
    /// <summary>
    /// Port of the local server's HTTP API, stored as text.
    /// </summary>
    public class ServerControlOptions
    {
        public string ServerPort { get; set; }
    }
}
