/*
 * Extends the characteristic mapping with editor contracts and adds the mode setters, the
 * lookup-value setters and an error display. A delegate is also declared that builds an IEditor
 * from a КТРУ code, a classifier and a flag.
 */
using Costs.Domain;
using Costs.Domain.Характеристики;
using Costs.Presentation.UIMappings;
using Mirivex.UICommon;
using System.Collections.Generic;

namespace Costs.Presentation.Forms.Закупки.Извещения.СпецификацияЗакупки.Характеристики
{
    public interface IСправочнаяХарактеристикаView : IХарактеристикаОбъектаЗакупкиMappingView, IEditorView, IEditorViewOk
    {
        /// <summary>
        /// Three independent flags allow type, values and name each to be locked or unlocked
        /// separately.
        /// </summary>
        void SetMode(
            bool canChangeТипХарактеристикиКачественнаяКоличественная,
            bool canChangeЗначения,
            bool canChangeНазвание
            );

        void SetЗначенияMode(ВыборЗначенийMode выборЗначенийMode, ТипХарактеристикиКачественнаяКоличественная качественнаяКоличественная);

        void SetКоличественныеЗначенияИзСправочника(IEnumerable<ЗначениеКоличественнойХарактеристикиЗакупки> количественныеЗначенияИзСправочника);

        void SetКачественныеЗначенияИзСправочника(IEnumerable<ЗначениеКачественнойХарактеристикиЗакупки> качественныеЗначенияИзСправочника);

        void SetИнструкцияError(string error, bool critical);
    }

    /// <summary>
    /// A factory delegate: callers pass a code, a classifier and whether the instruction is
    /// mandatory, and they receive an IEditor&lt;ХарактеристикиVm&gt;.
    /// </summary>
    delegate Mirivex.Controls.IEditor<ХарактеристикиVm> ХарактеристикиVmEditorFactory(string кодКтру, КлассификаторКода классификаторКода, bool инструкцияОбязательна);
}
