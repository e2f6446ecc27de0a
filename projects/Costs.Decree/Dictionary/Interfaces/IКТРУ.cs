using System.Collections.Generic;

namespace Costs.Decree.Dictionary.Interfaces
{
    /// <summary>
    /// Позиция каталога товаров, работ, услуг (КТРУ).
    /// </summary>
    public interface IКТРУ : IЭлементСправочника
    {
        /// <summary>
        /// Код ОКПД2, к которому относится позиция.
        /// </summary>
        string КодОКПД { get; }

        /// <summary>
        /// Справочная информация позиции: коды других классификаторов (ОКПД2, НКМИ).
        /// </summary>
        IList<КлассификацияКТРУ> Классификации { get; }
    }
}
