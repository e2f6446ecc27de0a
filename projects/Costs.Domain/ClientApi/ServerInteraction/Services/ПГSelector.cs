/*
 * Selects a ПГ by Заказчик and year; ToString puts the year before the Заказчик.
 */
using Costs.Domain;
using Costs.Domain.Закупки;

namespace Costs.ClientApi.ServerInteraction.Services
{
    public struct ПГSelector
    {
        public EntityDto<Заказчик> Заказчик { get; set; }
        public int Год { get; set; }

        public override string ToString()
        {
            return $"ПГ на {Год} год. {Заказчик}";
        }
    }
}
