namespace Costs.ServerControlCenter.ServiceInterfaces
{
    /// <summary>
    /// A service's state as the control centre shows it; pending states are folded into these.
    /// </summary>
    public enum WindowsServiceState
    {
        Stopped,
        Running,
        NotFound
    }
}
