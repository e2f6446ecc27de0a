/*
 * Exposes a user's Login and Password as string sources, the list of Заказчик entries linked to
 * the user, and five bool role flags from IsAdministrator to IsПланГрафикEditor. Nothing here ties
 * the flags to one another.
 */
using System;
using System.Collections.Generic;
using Costs.Domain;
using Mirivex.UICommon;

namespace Costs.Presentation.UIMappings
{
    public interface ISecurityUserMappingView
    {
        IDataSource<String> Login { get; }
        IDataSource<String> Password { get; }
        IDataSource<IList<Заказчик>> Заказчики { get; }
        IDataSource<bool> IsAdministrator { get; }
        IDataSource<bool> IsЗакупкаEditor { get; }
        IDataSource<bool> IsЛимитыEditor { get; }
        IDataSource<bool> IsДругиеСправочникиEditor { get; }
        IDataSource<bool> IsПланГрафикEditor { get; }
    }
}
