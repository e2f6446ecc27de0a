using System.Collections.Generic;
using Costs.Domain.Контракты;

namespace Costs.Forms.Закупки
{
    /// <summary>
    /// Supplies the execution stages belonging to a contract.
    /// </summary>
    public interface IЭтапыВКонтрактеProvider
    {
        IEnumerable<ЭтапИсполненияВКонтракте> GetЭтапы();
    }
}
