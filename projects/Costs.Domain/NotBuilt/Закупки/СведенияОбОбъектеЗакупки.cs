/*
 * A versioned entity that holds a textual description of a procurement object and its collection
 * of ОбъектЗакупки items.
 */
using System.Collections.Generic;
using System.Linq;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Domain.Закупки
{
    [Description("Сведения об объекте закупки")]
    public class СведенияОбОбъектеЗакупки : VersionedEntityImpl, ICopyFactory<СведенияОбОбъектеЗакупки>
    {
        public virtual string ОписаниеОбъектаЗакупки { get; set; }
        public virtual string СведенияОпределяющиеИдентичностьИлиОднородностьТРУ { get; set; }

        private ICollection<ОбъектЗакупки> _объектыЗакупки = new List<ОбъектЗакупки>();

        public virtual ICollection<ОбъектЗакупки> ОбъектыЗакупки
        {
            get { return _объектыЗакупки; }
            set { _объектыЗакупки = value; }
        }

        /// <summary>
        /// The copy is taken through the base CloneWithoutId. The items are then copied one by one
        /// into a new list, so the copy never shares the collection or its items with the original.
        /// </summary>
        public virtual СведенияОбОбъектеЗакупки CreateCopy()
        {
            var copy = (СведенияОбОбъектеЗакупки)CloneWithoutId();
            copy.ОбъектыЗакупки = new List<ОбъектЗакупки>(ОбъектыЗакупки.Select(c => c.CreateCopy()));
            return copy;
        }
    }
}
