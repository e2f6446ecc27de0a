/*
 * Writes the interchangeable-drug block of a procurement specification. It first marks the block
 * as interchangeable, then emits one drugInfo element for each drug in the specification's drug
 * container. The text-form details of each drug are delegated to DrugInfoUsingTextFormGenerator,
 * which writes through the same XmlConstructor. Quantity and multiplier are appended after that
 * delegated part, so the order of calls here fixes the element order inside drugInfo.
 */
using System;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.ЛекарственныеПрепараты;
using Costs.Eis.FZ44.Export.XmlGenerators;

namespace Costs.Eis.ExportXmlGenerators.XmlGenerators.XsdTypeGenerators
{
    /// <summary>
    /// Информация о лекарственных средствах, использованная для формирования описания объектов закупки с использованием справочника лекарственных средств
    /// </summary>
    class DrugInterchangeTextFormInfoGenerator
    {
        /// <summary>
        /// Shared with the nested generator so that both write at the same position in the
        /// document.
        /// </summary>
        private readonly XmlConstructor _constructor;
        private readonly DrugInfoUsingTextFormGenerator _drugInfoUsingTextFormGenerator;

        public DrugInterchangeTextFormInfoGenerator(XmlConstructor constructor)
        {
            _constructor = constructor;
            _drugInfoUsingTextFormGenerator = new DrugInfoUsingTextFormGenerator(constructor);
        }

        /// <summary>
        /// isInterchange is written once before the loop, even when the specification has no drugs.
        /// </summary>
        public void Generate(bool выводитьТорговоеНаименование, Func<ЛекарственныйПрепаратBase, string> getДозировка, СпецификацияЗакупки спецификация)
        {
            _constructor.NodeValue("isInterchange", true);
            var препараты = спецификация.ЛекарственныйПрепаратContainer.GetВсеЛп();
            // Only a specification that is also a СпецификацияBase can suppress quantities; for
            // any other type the cast gives null, the value falls back to false and quantities are
            // written.
            var невозможноОпределитьКоличество = (спецификация as СпецификацияBase)?.НевозможноОпределитьКоличество ?? false;
            for (var i = 0; i < препараты.Count; i++)
            {
                var препарат = препараты[i];
                // Passed on so the nested generator can treat the first drug apart from the rest;
                // with three drugs, only index 0 gets true.
                var first = i == 0;

                using (_constructor.AutoTag("drugInfo"))
                {
                    using (_constructor.AutoTag("drugInfoUsingTextForm"))
                    {
                        _drugInfoUsingTextFormGenerator.Generate(спецификация, препарат, first, выводитьТорговоеНаименование, getДозировка(препарат));
                    }

                    // A drug without a Количество value gets no drugQuantity, even when the
                    // quantity is determinable.
                    if (!невозможноОпределитьКоличество)
                    {
                        if (препарат.Количество.HasValue)
                        {
                            _constructor.Decimal11Digits("drugQuantity", препарат.Количество.Value);
                        }
                    }

                    // The multiplier does not depend on невозможноОпределитьКоличество; it is
                    // written whenever the drug has one.
                    if (препарат.КоэффициентКратности.HasValue)
                    {
                        _constructor.Decimal5Digits("quantityMultiplier", препарат.КоэффициентКратности.Value);
                    }
                }
            }
        }

        
    }
}
