using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain
{
    /// <summary>
    /// Информация о заказчике, объединенная с законом (т.к. заказчик один на 2 закона)
    /// </summary>
    public class ЗаказчикInfo
    {
        public Заказчик Заказчик { get; set; }
        
        public Закон Закон { get; set; }

        /// <summary>
        /// Throws if Заказчик is null; the copy shares no budget or contact objects with the
        /// original.
        /// </summary>
        public ЗаказчикInfo CreateCopy()
        {
            return new ЗаказчикInfo()
            {
                Закон = Закон,
                Заказчик = Заказчик.CreateCopy()
            };
        }
    }
}
