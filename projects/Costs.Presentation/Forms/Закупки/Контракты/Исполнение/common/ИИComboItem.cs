/*
 * Represents an execution-information record as a list item that holds its Guid, Id, title,
 * in-stage number and dates, copied by the constructor. A shared static item flagged IsNew stands
 * for creating new information. Equality matches on a nonzero Id and otherwise on the Guid.
 * Ordering puts the new item first, then sorts by in-stage number, then by title.
 */
using System;
using System.Collections.Generic;
using Costs.Domain.Контракты;

namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение.common
{
    class ИИComboItem : IEquatable< ИИComboItem >, IComparable< ИИComboItem >
    {
        /// <summary>
        /// Shared new-record item; with Id 0 its equality falls to the Guid check, and CompareTo
        /// ranks it ahead of every item not flagged IsNew.
        /// </summary>
        public static readonly ИИComboItem NewИИ = new ИИComboItem
        {
            ИнформацияОбИсполненииTitle = "Новая информация об исполнении",
            IsNew = true            
        };


        public Guid ИнформацияОбИсполненииGuid { get; set; }
        public int ИнформацияОбИсполненииId { get; set; }
        public string ИнформацияОбИсполненииTitle { get; set; }
        public string ЭтапCaption { get; set; }

        public int? НомерИсполненияВРамкахЭтапа { get; set; }
        public DateTime? ДатаПубликацииСведений { get; set; }
        public DateTime? ВремяПостановкиВОчередьUtc { get; set; }
        public bool IsNew { get; set; }



        public ИИComboItem()
        {
        }



        /// <summary>
        /// The title comes from the record's GetTitle using showЭтап and the stage caption; the
        /// caption is also kept in ЭтапCaption.
        /// </summary>
        public ИИComboItem( ИнформацияОбИсполнении информацияОбИсполнении, bool showЭтап, string этапCaption )
        {
            ЭтапCaption = этапCaption;
            ИнформацияОбИсполненииGuid = информацияОбИсполнении.TmpGuid;
            ИнформацияОбИсполненииId = информацияОбИсполнении.Id;
            ИнформацияОбИсполненииTitle = информацияОбИсполнении.GetTitle( showЭтап, этапCaption );
            НомерИсполненияВРамкахЭтапа = информацияОбИсполнении.НомерИсполненияВРамкахЭтапа;
            ДатаПубликацииСведений = информацияОбИсполнении.ДатаПубликацииСведений;
            ВремяПостановкиВОчередьUtc = информацияОбИсполнении.ВремяПостановкиВОчередьUtc;
        }



        /// <summary>
        /// Lets controls that display items through ToString show the title.
        /// </summary>
        public override string ToString()
        {
            return ИнформацияОбИсполненииTitle;
        }



        /// <summary>
        /// A shared nonzero Id decides at once; otherwise only the Guids are compared, so items
        /// with Ids 7 and 9 but the same Guid still count as equal.
        /// </summary>
        public bool Equals( ИИComboItem other )
        {
            if( ИнформацияОбИсполненииId != 0 && ИнформацияОбИсполненииId == other?.ИнформацияОбИсполненииId )
                return true;
            return ИнформацияОбИсполненииGuid == other?.ИнформацияОбИсполненииGuid;
        }



        public override bool Equals( object obj )
        {
            return Equals( (ИИComboItem) obj );
        }



        public override int GetHashCode()
        {
            return ИнформацияОбИсполненииGuid.GetHashCode() + ИнформацияОбИсполненииId;
        }



        public int CompareTo( ИИComboItem other )
        {
            if( Equals( other ) )
                return 0;

            if( IsNew && !other.IsNew )
                return -1;
            if( other.IsNew && !IsNew )
                return 1;

            // Example: items numbered 2 and 5 compare by number and give a negative result; if
            // either number is null or both are the same, the titles decide, ignoring case.
            if( НомерИсполненияВРамкахЭтапа != null && other.НомерИсполненияВРамкахЭтапа != null &&
                НомерИсполненияВРамкахЭтапа != other.НомерИсполненияВРамкахЭтапа )
                return Comparer< int? >.Default.Compare( НомерИсполненияВРамкахЭтапа.Value,
                    other.НомерИсполненияВРамкахЭтапа.Value );

            return StringComparer.OrdinalIgnoreCase.Compare( ИнформацияОбИсполненииTitle,
                other.ИнформацияОбИсполненииTitle );
        }
    }
}
