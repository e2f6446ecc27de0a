namespace Costs.ServerControlCenter.ServiceInterfaces
{
    /// <summary>
    /// The services the control centre manages; the name is also the helper-mode argument
    /// ("/startService MirivexMySQL", "/restartService MirivexCostsServer").
    /// </summary>
    public enum CostsServiceName
    {
        MirivexMySQL,
        MirivexCostsServer
    }
}
