/*
 * Wraps one quantitative or qualitative characteristic value as a combo item, with equality by
 * content, so separately created items for the same value compare equal.
 */
using System;
using Costs.Domain;
using Costs.Domain.Характеристики;

namespace Costs.Presentation.Forms.Закупки.Извещения.СпецификацияЗакупки.Характеристики
{
    class ЗначениеХарактеристикиЗакупкиComboViewModel
    {
        public readonly ЗначениеКоличественнойХарактеристикиЗакупки КоличественноеValue;
        public readonly ЗначениеКачественнойХарактеристикиЗакупки КачественноеValue;

        /// <summary>
        /// Derived from which field is null, so a view model built from a null quantitative value
        /// reports the qualitative kind.
        /// </summary>
        public ТипХарактеристикиКачественнаяКоличественная Тип =>
            КоличественноеValue == null
                ? ТипХарактеристикиКачественнаяКоличественная.Качественная
                : ТипХарактеристикиКачественнаяКоличественная.Количественная;

        public ЗначениеХарактеристикиЗакупкиComboViewModel(ЗначениеКоличественнойХарактеристикиЗакупки x)
        {
            КоличественноеValue = x;
        }

        public ЗначениеХарактеристикиЗакупкиComboViewModel(ЗначениеКачественнойХарактеристикиЗакупки x)
        {
            КачественноеValue = x;
        }

        /// <summary>
        /// The branch follows this item's kind; an item of the other kind, a null value on either
        /// side, or an argument that is not this view model compares unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            switch (Тип)
            {
                case ТипХарактеристикиКачественнаяКоличественная.Количественная:
                    var qvm = obj as ЗначениеХарактеристикиЗакупкиComboViewModel;
                    var qother = qvm?.КоличественноеValue;
                    if (qother == null)
                        return false;
                    if (КоличественноеValue == null)
                        return false;
                    // The same reference is equal at once; otherwise IsEqual compares the two
                    // quantitative values.
                    if (КоличественноеValue == qother)
                        return true;
                    return КоличественноеValue.IsEqual(qother);
                case ТипХарактеристикиКачественнаяКоличественная.Качественная:
                default:
                    var kvm = obj as ЗначениеХарактеристикиЗакупкиComboViewModel;
                    var kother = kvm?.КачественноеValue;
                    if (kother == null)
                        return false;
                    if (КачественноеValue == null)
                        return false;
                    if (КачественноеValue == kother)
                        return true;
                    // An item whose description is null equals only another item whose
                    // description is null.
                    return object.Equals(КачественноеValue.ОписаниеКачественнойХарактеристики, kother.ОписаниеКачественнойХарактеристики);
            }
        }

        /// <summary>
        /// Every instance shares one hash, so items that Equals treats as equal always land in the
        /// same hash bucket, whatever Equals compares.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Text for the item: the quantitative value's own ToString, or the qualitative
        /// description; null when the wrapped value is null.
        /// </summary>
        public override string ToString()
        {
            switch (Тип)
            {
                case ТипХарактеристикиКачественнаяКоличественная.Количественная:
                    return КоличественноеValue?.ToString();
                case ТипХарактеристикиКачественнаяКоличественная.Качественная:
                default:
                    return КачественноеValue?.ОписаниеКачественнойХарактеристики;
            }
        }
    }
    }
