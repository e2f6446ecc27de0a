/*
 * Writes the XML for an interchangeable drug position through a shared XmlConstructor. It marks
 * the position with isInterchange, writes interchangeGroupInfo with the group code, name and OKEI
 * unit, then writes one drugInfo element for each drug returned by GetВсеЛп. A drug loaded from
 * the EIS reference is written by DrugInfoGenerator. Any other drug is written by
 * DrugInfoUsingTextFormGenerator, unless the ezt flag forbids text form.
 */
using System;
using Costs.Eis.ExportXmlGenerators.XmlGenerators.XsdTypeGenerators;
using Costs.Domain.ЛекарственныеПрепараты;
using Costs.Domain.Закупки;

namespace Costs.Eis.FZ44.Export.XmlGenerators.GeneratorHelpers
{
    /// <summary> Генератор ЛП позиции, взаимозаменямой </summary>
    internal class DrugInterchangeReferenceInfoUniversalGenerator
    {
        /// <summary>
        /// Shared writer: both helper generators get this same instance, so the nodes they write
        /// nest inside the AutoTag scopes opened here.
        /// </summary>
        private readonly XmlConstructor _constructor;

        private readonly DrugInfoGenerator _drugInfoGenerator;

        private readonly DrugInfoUsingTextFormGenerator _drugInfoUsingTextFormGenerator;

        /// <summary>
        /// When true, every drug must come from the EIS reference, and a text-form drug makes
        /// Generate throw.
        /// </summary>
        private readonly bool _ezt;

        /// <summary>
        /// Вызвать метод <see cref="Generate"/> для последующей генерации ЛП позиции
        /// </summary>
        /// <param name="constructor"> Конструктор </param>
        public DrugInterchangeReferenceInfoUniversalGenerator(XmlConstructor constructor, bool ezt)
        {
            _constructor = constructor;
            _ezt = ezt;

            _drugInfoGenerator = new DrugInfoGenerator(constructor);
            _drugInfoUsingTextFormGenerator = new DrugInfoUsingTextFormGenerator(constructor);
        }

        /// <summary> Сгенерировать </summary>
        internal void Generate(СпецификацияЗакупки спецификация, ЛекарственныйПрепаратContainer4Извещение лекарственныйПрепарат,
            bool выводитьТорговоеНаименование, Func<ЛекарственныйПрепаратBase, string> getДозировка)
        {
            // This node is written before the group check, so if the group is empty the exception
            // is thrown after isInterchange has already been emitted.
            _constructor.NodeValue("isInterchange", true);
            if (!лекарственныйПрепарат.ГруппаВзаимозаменяемости.HasValues())
                throw new Exception("ГруппаВзаимозаменяемости пуста");

            using (_constructor.AutoTag("interchangeGroupInfo"))
            {
                _constructor.NodeValue("groupCode", лекарственныйПрепарат.ГруппаВзаимозаменяемости.GroupCode);
                _constructor.NodeValue("groupName", лекарственныйПрепарат.ГруппаВзаимозаменяемости.GroupName);
                using (_constructor.AutoTag("groupOKEI"))
                {
                    _constructor.NodeValue("name", лекарственныйПрепарат.ГруппаВзаимозаменяемости.MeasurementsUnit);
                    // Builds the OKEI element from the group's dosage unit code with an empty
                    // name; the unit name is written separately just above.
                    _constructor.OKEI(new Domain.ReadonlyСправочники.ЕдиницаИзмерения(
                            лекарственныйПрепарат.ГруппаВзаимозаменяемости.ЕдиницаИзмеренияДозировкиКодОКЕИ, string.Empty),
                        "OKEI", "http://zakupki.gov.ru/oos/base/1");
                }
            }

            var лекарственныеПрепараты = лекарственныйПрепарат.GetВсеЛп();
            var невозможноОпределитьКоличество = спецификация.НевозможноОпределитьКоличество;

            // Uses an index loop so that only the drug at i == 0 is passed to the helpers as
            // первыйПрепарат.
            for (var i = 0; i < лекарственныеПрепараты.Count; i++)
            {
                var лп = лекарственныеПрепараты[i];
                var первыйПрепарат = i == 0;
                using (_constructor.AutoTag("drugInfo"))
                {
                    // A drug loaded from the reference always takes this path, whatever ezt is;
                    // ezt only matters for drugs not loaded from the reference.
                    if (лп.ЗагруженоИзСправочникаЕИС)
                    {
                        using (_constructor.AutoTag("drugInfoUsingReferenceInfo"))
                        {
                            _drugInfoGenerator.Generate(лп, первыйПрепарат, выводитьТорговоеНаименование,
                                спецификация.ЛекарственныйПрепаратContainer.НеобходимоУказатьСведенияОбУпаковке);
                        }
                    }
                    else if (_ezt)
                    {
                        throw new Exception("для EZT ЛП взаимозаменяемые только из справочника");
                    }
                    else
                    {
                        using (_constructor.AutoTag("drugInfoUsingTextForm"))
                        {
                            // getДозировка is called only on this path, once for each text-form
                            // drug.
                            _drugInfoUsingTextFormGenerator.Generate(спецификация, лп, первыйПрепарат,
                                выводитьТорговоеНаименование, getДозировка(лп));
                        }
                    }

                    // Quantity is left out for every drug when the specification says it cannot be
                    // determined. It is also left out for a single drug whose Количество is null.
                    if (!невозможноОпределитьКоличество)
                    {
                        if (лп.Количество.HasValue)
                            _constructor.Decimal11Digits("drugQuantity", лп.Количество);
                    }

                    // The multiplier does not depend on the quantity flag and is written whenever
                    // it has a value.
                    if (лп.КоэффициентКратности.HasValue)
                        _constructor.Decimal5Digits("quantityMultiplier", лп.КоэффициентКратности);

                }
            }

        }
    }
}
