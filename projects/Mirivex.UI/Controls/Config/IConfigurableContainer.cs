/*
 * Lets a registry take a group of configurable objects in one call.
 */
using System.Collections.Generic;
namespace Mirivex.Controls.Config
{
    public interface IConfigurableContainer
    {
        IEnumerable<IConfigurable> GetConfigurableObjects();
    }
}
