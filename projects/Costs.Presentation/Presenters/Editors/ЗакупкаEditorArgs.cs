/*
 * Holds data types for the purchase editor, none of which contains logic. One set of event args
 * carries a purchase part's previous and new state with a notification flag. Another carries an
 * opaque reference tag. A flag object decides which field groups of the purchase form are shown
 * for a procurement method.
 */
using System;
using Costs.Domain;
using Mirivex.Clr;

namespace Costs.Presentation.Presenters.Editors
{
  public class PurchasePartEventArgs : EventArgs
  {
    public bool HasNotification { get; set; }
    public PurchasePart PrevState { get; set; }
    public PurchasePart NewState { get; set; }
    /// <summary>
    /// The parameters share the property names, so the assignments must be qualified with this.
    /// </summary>
    public PurchasePartEventArgs(PurchasePart PrevState, PurchasePart NewState, bool hasNotification)
    {
      this.PrevState = PrevState;
      this.NewState = NewState;
      this.HasNotification = hasNotification;
    }
  }

  public class ReferenceInfoArgs : EventArgs
  {
    /// <summary>
    /// This can only be set by the constructor, so handlers cannot change the tag.
    /// </summary>
    public object ReferenceTag { get; private set; }

    public ReferenceInfoArgs(object referenceTag)
    {
      ReferenceTag = referenceTag;
    }
  }

  /// <summary>
  /// All members are public mutable fields. Every bool defaults to false except
  /// ДопИнформацияОПроведении and ОписаниеТРУ, which start true.
  /// </summary>
  public class VisibilityПоСпособуЗакупки
  {
    /// <summary>
    /// This field starts as null unless assigned, whereas ИсполнениеFieldsVisibility gets a new
    /// object per instance, so readers must allow for null here.
    /// </summary>
    public Forms.Закупки.ОбеспечениеVisibility ОбеспечениеVisibility;
    public Forms.Закупки.ИсполнениеFieldsVisibility ИсполнениеFieldsVisibility = new Forms.Закупки.ИсполнениеFieldsVisibility();
    public bool ОбязательноеОбсуждение;
    public bool ДопИнформацияОПроведении = true;
    public bool ОснованиеЗаключенияКонтрактаЕп;
    public bool ТребованияПреимущества44;
    public bool ТребованияПреимущества223;
    public bool МестоПоставкиОктмо;
    /// <summary>
    /// These four flags control the notice and the contract separately, so one may be shown without
    /// the other.
    /// </summary>
    public bool UseГАРВИзвещении;
    public bool UseГАРВКонтракте;
    public bool UseПоставкаНеВРФВИзвещении;
    public bool UseПоставкаНеВРФВКонтракте;
    public bool ЭТП;
    public bool ИнформацияОЗапросеКотировок;
    public bool ИнформацияОКонтрактнойСлужбе;
    public bool ВскрытиеЗаявок;
    public bool ПредоставлениеРазъяснений;
    public bool РассмотрениеЗаявок;
    public bool ФинальноеВскрытие;
    public bool ИнформацияОПредоставленииДокументации;
    public bool ПредквалификационныйОтбор;
    public bool ПроведениеАукциона;
    public bool МестоПроведенияАукциона;
    public bool МестоРассмотренияЗаявок;
    public bool ИнформацияОРассмотренииЗаявок;
    public bool КнопкаФормированияДокументации;
    public bool ГосОборонЗаказ;
    public bool ВНацПроект;
    public bool ОдностороннийОтказ;
    public bool ДатаОкончательныхПредложений;
    public bool РассмотрениеВторыхЧастей;
    public bool ОписаниеТРУ = true;
    public bool ПроцедураЗакупки;
    public bool МестоПодачиЗаявок;
    public bool ПорядокПодачиЗаявок;
    /// <summary>
    /// These are two independent fields in one declaration, each defaulting to false.
    /// </summary>
    public bool ВозможностьОдностороннегоОтказа, NewВозможностьОдностороннегоОтказа;
    public bool ДопИнформацияОЗаключенииКонтракта;
    public bool ПодведениеИтогов;
    public bool КонкурсЧ19Ст48;
    public bool ЕПЗакупкаТоваровПоЧ12Ст93;
    public bool ЛпВрачебнаяКомиссия;
    public bool ЭтапыИзвещения;
    public bool СуммыБудутУменьшеныНаРазмерНалогов;
    public bool УдержаниеНеустоек;
    public bool ИзвещениеКритерииОценки;
    public bool ИзвещениеОграничения;
    public bool ИзвещениеПреференцияАЕЭС;
    public bool УчастникиЗакупкиВСоответствииСч16с4Для223ФЗ;
    public bool Статья15;
    public bool БанковскоеИКазначейскоеСопровождениеВКонтракте;
    public bool СубподрядчикиСМСП223ФЗ;
    public bool КодПоступленияПланОплатыКонтракта;
    public bool КодОКСОНИ;
  }
}
