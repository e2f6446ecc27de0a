/*
 * Opens a modal editor for a procurement item's characteristics and returns the edited result only
 * when the user confirms. `Edit` passes the input through
 * `CostsJsonSerializer.SerializeAndDeserialize` and works on the returned value, not on `@in`. For
 * КТРУ codes it first enriches that value with the catalogue's characteristics and then hands it
 * to the view. Whatever the view holds when it closes with OK becomes `@out`.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Costs.Domain;
using Costs.Domain.Характеристики;
using Costs.Infrastructure.Tools;
using Costs.NetUtils;
using MoreLinq;
using Mirivex.Controls;

namespace Costs.Presentation.Forms.Закупки.Извещения.СпецификацияЗакупки.Характеристики
{
    public class ХарактеристикиЗакупкиEditor : IEditor<ХарактеристикиVm>
    {
        private readonly IРедактированиеХарактеристикView _view;
        private readonly ClientApi.Interfaces.IПоискКТРУService _кТРУService;

        public ХарактеристикиЗакупкиEditor(IРедактированиеХарактеристикView view, ClientApi.Interfaces.IПоискКТРУService кТРУService)
        {
            _view = view;
            _кТРУService = кТРУService;
        }

        public bool Edit(ХарактеристикиVm @in, out ХарактеристикиVm @out)
        {
            var value = CostsJsonSerializer.SerializeAndDeserialize(@in);
            // Enrichment must happen before the value is assigned to the view, so the dialog opens
            // with the catalogue entries already merged in.
            EnrichVm(value);
            _view.Set.Value = value;

            var r = _view.ShowModal(false) == DialogResult.OK;
            @out = r ? _view.Set.Value : null;

            return r;
        }

        /// <summary>
        /// Does nothing unless the classifier is КТРУ and the service finds a full record for the
        /// code. Entries are matched by `Code`.
        /// </summary>
        private void EnrichVm(ХарактеристикиVm vm)
        {
            if (vm.Классификатор != КлассификаторКода.КТРУ)
                return;

            var ктруКод = vm.КодКтруИлиОкпд;

            var ктру = _кТРУService.FindFullКтру(ктруКод);
            if (ктру == null)
                return;

            // Catalogue characteristics are converted with `CopyValuesMode.NotAtAll`, so they
            // bring their attributes but no values into the model.
            var tempXars = ктру.Характеристики
                .Select(x=> ХарактеристикаКТРУЭлементСправочникаConverter.ToХарактеристикаОбъектаЗакупки(x, ХарактеристикаКТРУЭлементСправочникаConverter.CopyValuesMode.NotAtAll))
                .ToArray();

            // For an entry already present, `??=` fills only `Вид`, `ОбязательнаКПрименению` and
            // `ТипВыбора` where they are null. Values the user already has are kept, and the first
            // catalogue entry with the same code wins.
            foreach (var xar in vm.Характеристики)
            {
                var temp = tempXars.FirstOrDefault(x => x.Code == xar.Code);
                if (temp != null)
                {
                    xar.Вид ??= temp.Вид;
                    xar.ОбязательнаКПрименению ??= temp.ОбязательнаКПрименению;
                    xar.ТипВыбора ??= temp.ТипВыбора;
                }
            }

            // Null and empty codes are left out of the set, so a catalogue entry with an empty
            // code is never treated as existing and is always appended.
            var existingCodes = Enumerable.ToHashSet(vm.Характеристики
                .Select(x => x.Code)
                .Where(e => !string.IsNullOrEmpty(e))
                .Distinct());

            // Example: the model has codes A and B and the catalogue has A and C. A gets its
            // missing attributes filled, and C is added at the end.
            foreach (var newXar in tempXars.Where(x=> !existingCodes.Contains(x.Code)))
            {
                vm.Характеристики.Add(newXar);
            }
        }

        public void Dispose()
        {
        }
    }
}
