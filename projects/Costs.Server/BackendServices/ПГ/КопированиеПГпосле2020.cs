/*
 * Copies a procurement plan-schedule into the following year as a fresh unregistered plan. The
 * constructor keeps the source plan and builds two IKZ generators from the customer's ИКУ, one for
 * regular positions and one for special purchases. Update works on the result of CreateCopy,
 * raises the plan year and the year of every payment plan by one, and clears registry identifiers.
 * For each item it reads the old IKZ to work out the notice year, then regenerates the IKZ with
 * the matching generator.
 */
using Costs.Domain.ИКЗInfo;
using Costs.Domain.ПГ20;

namespace Costs.Server.BackendServices.ПГ
{
    public class КопированиеПГпосле2020 : IAnnualUpdater<ПланГрафикЗакупок>
    {
        private ПланГрафикЗакупок исходный;
        private readonly ИКЗDomainGeneratorППГ20 икзGenerator;
        private readonly ИКЗDomainGeneratorИППГ20 икзОсобыеGenerator;

        public КопированиеПГпосле2020(ПланГрафикЗакупок исходный)
        {
            this.исходный = исходный;
            // Both generators get the customer's ИКУ, or null when the source plan has no
            // Заказчик.
            икзGenerator = new ИКЗDomainGeneratorППГ20(исходный.Заказчик?.ИКУ);
            икзОсобыеGenerator = new ИКЗDomainGeneratorИППГ20(исходный.Заказчик?.ИКУ);
        }

        public ПланГрафикЗакупок Update()
        {
            // The year shift, the clearing of registry fields and the new IKZs all apply to this
            // copy. Nothing is written back to исходный.
            var planGrafik = исходный.CreateCopy();
            planGrafik.Год++;
            planGrafik.РеестровыйНомер = null;
            planGrafik.ДатаУтвержденияВерсии = null;
            planGrafik.ДатаУтвержденияБазовойВерсии = null;
            planGrafik.ВерсияЕИС = 0;
            planGrafik.ExtId = 0;

            foreach (var позиция in planGrafik.Позиции)
            {
                var oldIKZ = позиция.Икз;

                позиция.РеестровыйНомер = null;
                позиция.ВнешнийНомер = null;
                позиция.НомерЗакупки = null;
                позиция.ГодРазмещенияИзвещения = ВзятьСледующийГодИзИКЗ(oldIKZ);
                позиция.ИнформацияОбИзменении = null;
                foreach (var план in позиция.ПланыОплаты)
                    план.Год++;

                позиция.Икз = икзGenerator.Generate(позиция);
            }

            // Special purchases get the same treatment as positions, but their IKZ comes from the
            // separate ИППГ20 generator.
            foreach (var особ in planGrafik.ОсобыеЗакупки)
            {
                var oldIKZ = особ.Икз;
                особ.РеестровыйНомер = null;
                особ.ВнешнийНомер = null;
                особ.НомерЗакупки = null;
                особ.ГодРазмещенияИзвещения = ВзятьСледующийГодИзИКЗ(oldIKZ);

                foreach (var план in особ.ПланыОплаты)
                    план.Год++;

                особ.Икз = икзОсобыеGenerator.Generate(особ);
            }

            return planGrafik;
        }

        /// <summary>
        /// Reads the first two characters of the IKZ as a two-digit year and returns the following
        /// full year. For example, "21…" gives 2000 + 21 + 1 = 2022. A null or empty IKZ yields 0.
        /// </summary>
        private int ВзятьСледующийГодИзИКЗ(string икз)
        {
            var result = 0;

            if (!string.IsNullOrEmpty(икз))
            {
                // A non-empty IKZ shorter than two characters makes Substring throw. Non-digit
                // leading characters make int.Parse throw a FormatException.
                var yearStr = икз.Substring(0, 2);
                result = 2000 + int.Parse(yearStr) + 1;
            }

            return result;
        }
    }
}
