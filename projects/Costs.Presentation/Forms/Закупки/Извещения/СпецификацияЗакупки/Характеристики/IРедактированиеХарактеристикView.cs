/*
 * Declares an internal values manager and a public view that exposes one bindable
 * ХарактеристикиVm.
 */
using System.Collections.Generic;
using Costs.Domain;
using Costs.Domain.Характеристики;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Закупки.Извещения.СпецификацияЗакупки.Характеристики
{
    /// <summary>
    /// Holds the qualitative and quantitative value collections as read-write properties. Lookup
    /// values arrive through two separate setters, the type is read-only, and ValueChanged reports
    /// edits.
    /// </summary>
    internal interface IЗначенияManager
    {
        ICollection<ЗначениеКачественнойХарактеристикиЗакупки> КачественныеЗначения { get; set; }
        ICollection<ЗначениеКоличественнойХарактеристикиЗакупки> КоличественныеЗначения { get; set; }

        void SetКоличественныеСправочныеЗначения(IEnumerable<ЗначениеКоличественнойХарактеристикиЗакупки> количественныеЗначенияИзСправочника);

        void SetКачественныеСправочныеЗначения(IEnumerable<ЗначениеКачественнойХарактеристикиЗакупки> качественныеЗначенияИзСправочника);

        ТипХарактеристикиКачественнаяКоличественная Тип { get; }

        event System.EventHandler ValueChanged;
    }

    public interface IРедактированиеХарактеристикView : IView
    {
        /// <summary>
        /// The view binds the whole ХарактеристикиVm as a single value named Set.
        /// </summary>
        IDataSource<ХарактеристикиVm> Set { get; }
    }
}
