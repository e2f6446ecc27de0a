/*
 * Lets the user pick positions and a target year in a modal dialog, then builds copies of them.
 * Each copy gets the new year, payment plans shifted by the same number of years, a consecutive
 * number and a regenerated ИКЗ. Cancelling the dialog throws UserCancelledException instead of
 * returning an empty list.
 */
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.ИКЗInfo;
using Costs.Domain.ПГ;
using Costs.Domain.ПГ20;
using Costs.Domain.ПланыОплат;
using Costs.Presentation.Exceptions;
using Costs.Presentation.Forms.ПланГрафик20.Позиция;

namespace Costs.Presentation.Forms.ПланГрафик
{
    public class ПозицииПланГрафикаЗакупокКопированиеPresenter
    {
        public List<ПозицияПланаГрафикаЗакупок> CreateCopy(
            List<ПозицияПланаГрафикаЗакупок> source,
            Mirivex.UICommon.IDataSource<int> финансовыйГод,
            System.Func<int, int> getNextНомер,
            ИКЗDomainGeneratorППГ20 икзGenerator)
        {
            using (var dialog = new ПозицииПланГрафикаЗакупокКопированиеDialog())
            {
                dialog.Size = new System.Drawing.Size(1000, 600);
                dialog.Setup(
                    ПозицииПланаГрафикаЗакупокColumnBuilder.CreateПозицияПланГрафикаЗакупокColumnBuilderForSelect(финансовыйГод),
                    x => x.Id, true);
                dialog.InitГоды(финансовыйГод.Value);
                dialog.EnableEmptySelection = false;
                dialog.Caption = "Копирование позиций на другой год";
                dialog.ViewTitle = "Выберите позиции для копирования";

                dialog.Fill(source);
                if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                {
                    throw new UserCancelledException();
                }

                int выбранныйГод = dialog.ВыбранныйГод;
                // The next number is fetched once for the target year, and the copies then count
                // up from it, for example 15, 16 and 17 for three positions.
                int nextНомер = getNextНомер(выбранныйГод);
                return СкопироватьПозиции(dialog.Result,выбранныйГод, nextНомер, икзGenerator);
            }
        }

        private List<ПозицияПланаГрафикаЗакупок> СкопироватьПозиции(IEnumerable<ПозицияПланаГрафикаЗакупок> позицииДляКопирования,
            int выбранныйГод, int nextНомер, ИКЗDomainGeneratorППГ20 икзGenerator)
        {
            var result = new List<ПозицияПланаГрафикаЗакупок>();
            foreach (var позиция in позицииДляКопирования)
            {
                var копияПозиции = позиция.CreateCopy();
                копияПозиции.ГодРазмещенияИзвещения = выбранныйГод;
                // The shift is measured against the source position's year, so setting the copy's
                // year on the line above does not change it.
                ОбновитьГодПланОплатКопииПозиций(копияПозиции, позиция, выбранныйГод);
                копияПозиции.Номер = nextНомер;
                // The ИКЗ is generated only after the year, payment plans and number are set on
                // the copy.
                копияПозиции.Икз = икзGenerator.Generate(копияПозиции);
                result.Add(копияПозиции);
                nextНомер++;
            }

            return result;
        }

        private void ОбновитьГодПланОплатКопииПозиций(ПозицияПланаГрафикаЗакупок копияПозиции, ПозицияПланаГрафикаЗакупок позиция, int выбранныйГод)
        {
            // Source year 2024 copied to 2026 gives a delta of 2, so a payment plan for 2025
            // becomes 2027.
            int delta = выбранныйГод - позиция.ГодРазмещенияИзвещения;
            копияПозиции.ПланыОплаты.ToList().ForEach(x => x.Год += delta);
        }
    }
}
