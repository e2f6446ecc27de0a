/*
 * Strategy over a specification row and a ЗапретыИОграниченияResult. CanApplyTo tests whether the
 * strategy applies and ApplyTo carries out the change, and both methods take the same two
 * arguments.
 */
using Costs.Domain.Interfaces;
using Costs.Server.Core.BackendServices.ДоляРосТоваров.Db;

namespace Costs.Server.Services
{
    interface IВыборНацРежимаStrategy
    {
        bool CanApplyTo(ДоляРосТоваровСпецификацияRow доляРосТоваровСпецификацияRow, ЗапретыИОграниченияResult запретыИОграниченияResult);

        void ApplyTo(ДоляРосТоваровСпецификацияRow доляРосТоваровСпецификацияRow, ЗапретыИОграниченияResult запретыИОграниченияResult);
    }
}
