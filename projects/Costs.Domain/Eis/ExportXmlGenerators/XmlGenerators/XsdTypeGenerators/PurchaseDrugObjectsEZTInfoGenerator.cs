/*
 * Builds a PurchaseDrugObjectsUniversalGenerator with its flag set to true and forwards every
 * argument of Generate to it unchanged. All drug-object output therefore comes from the universal
 * generator.
 */
using System;
using System.Collections.Generic;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.ЛекарственныеПрепараты;
using Costs.Eis.ExportXmlGenerators.XmlGenerators.XsdTypeGenerators.UniversalGens;
using Costs.Eis.FZ44.Export.XmlGenerators;

namespace Costs.Eis.ExportXmlGenerators.XmlGenerators.XsdTypeGenerators
{
    class PurchaseDrugObjectsEZTInfoGenerator
    {
        private readonly PurchaseDrugObjectsUniversalGenerator _universalGenerator;

        public PurchaseDrugObjectsEZTInfoGenerator(XmlConstructor constructor)
        {
            // The true flag is what sets this wrapper apart from PurchaseDrugObjectsInfoGenerator,
            // which passes false to the same constructor.
            _universalGenerator = new PurchaseDrugObjectsUniversalGenerator(constructor, true);
        }
        
        internal void Generate(IEnumerable<СпецификацияЗакупки> спецификацияЗакупкиs, bool невозможноОпределитьКоличество, Заказчик заказчик, bool выводитьТорговоеНаименование, Func<ЛекарственныйПрепаратBase, string> getДозировка)
        {
            _universalGenerator.Generate(спецификацияЗакупкиs, невозможноОпределитьКоличество, заказчик, выводитьТорговоеНаименование, getДозировка);
        }
    }
}
