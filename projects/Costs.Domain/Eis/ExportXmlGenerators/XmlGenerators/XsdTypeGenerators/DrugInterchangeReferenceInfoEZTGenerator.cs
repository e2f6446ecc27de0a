/*
 * Writes interchangeable drug reference information by forwarding each call unchanged to a
 * DrugInterchangeReferenceInfoUniversalGenerator created with true as its flag. That constructor
 * argument is the only thing that differs from DrugInterchangeReferenceInfoGenerator.
 */
using System;
using Costs.Domain.Закупки;
using Costs.Domain.ЛекарственныеПрепараты;
using Costs.Eis.FZ44.Export.XmlGenerators;
using Costs.Eis.FZ44.Export.XmlGenerators.GeneratorHelpers;

namespace Costs.Eis.ExportXmlGenerators.XmlGenerators.XsdTypeGenerators
{
    internal class DrugInterchangeReferenceInfoEZTGenerator
    {
        private DrugInterchangeReferenceInfoUniversalGenerator _universalGenerator;

        public DrugInterchangeReferenceInfoEZTGenerator(XmlConstructor constructor)
        {
            // The universal generator is built once per instance and gets the caller's
            // constructor, so output goes wherever that constructor is currently writing.
            _universalGenerator = new DrugInterchangeReferenceInfoUniversalGenerator(constructor, true);
        }

        internal void Generate(СпецификацияЗакупки спецификация, ЛекарственныйПрепаратContainer4Извещение лекарственныйПрепаратContainer4Извещение, bool выводитьТорговоеНаименование, Func<ЛекарственныйПрепаратBase, string> getДозировка)
        {
            _universalGenerator.Generate(спецификация, лекарственныйПрепаратContainer4Извещение, выводитьТорговоеНаименование, getДозировка);
        }
    }
}
