using Costs.ServerControlCenter.Forms;

namespace Costs.ServerControlCenter.ServiceInterfaces
{
    /// <summary>
    /// Opens the control centre's other windows with their services supplied.
    /// </summary>
    public interface IFormFactory
    {
        ProxyForm CreateProxyForm();
        SupportForm CreateSupportForm();
        ConnectionsForm CreateConnectionsForm();
    }
}
