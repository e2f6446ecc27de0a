/*
 * Runs the 616 decree check on a 223-FZ purchase. The Закупка is wrapped as IИнформацияОЗакупке,
 * and the check's result is merged into the caller's ValidationResult.
 */
using Costs.Decree.Models;
using Costs.Decree.Постановления;
using Costs.Domain.Interfaces;
using Costs.ПостановленияValidators.Standard.ПостановлениеValidators.old;
using Mirivex.Clr.Standard;
using Costs.Domain;
using Mirivex.Domain.Standard_1_2;
using Costs.ПостановленияValidators.Standard;
using Costs.ПостановленияValidators.Standard.Interfaces;
using Costs.ПостановленияValidators.Standard.Models;
using Costs.Domain.Закупки;

namespace Costs.DecreeValidation.ПостановлениеValidators.old
{
    public class ПостановленияValidator223Service : IПостановленияValidator223Service
    {
        private IПостановлениеValidator постановление616;

        public ПостановленияValidator223Service(IКтруLookupService ктруLookupService)
        {
            // One validator instance is built for each service and reused on every Validate call.
            постановление616 = new Постановление616элValidator(ктруLookupService);
        }

        public void Validate(Закупка закупка, ValidationResult result)
        {
            var информацияОЗакупке = new ЗакупкаWrapper(закупка);
            ValidateПостановление616(информацияОЗакупке, result);
        }

        private void ValidateПостановление616(IИнформацияОЗакупке проверяемая, ValidationResult result)
        {
            // Purchases whose method is marked electronic are skipped. A null method or null flag
            // falls through to ?? false, so the check still runs for them.
            if (проверяемая.СпособЗакупки?.ВЭлектроннойФорме ?? false) return;
            // ЗаконEnum.НеУказан is passed explicitly, so the 616 validator gets no law context from
            // here.
            result.AddFromAnotherValidationResult(постановление616.Validate(проверяемая, ЗаконEnum.НеУказан));
        }
    }
}
