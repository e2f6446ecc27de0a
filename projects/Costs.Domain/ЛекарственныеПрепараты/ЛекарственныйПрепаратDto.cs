/*
 * A data-transfer form of ЛекарственныйПрепаратBase that adds lists of interchangeable codes and
 * barcodes, the interchangeability groups with the selected one, a type name and a multiplicity
 * factor. Its copy constructor fills the inherited part from an existing medicine.
 */
using System.Collections.Generic;
using Costs.Decree.Dictionary;
using Costs.Decree.Dictionary.ОКВЭДpackage;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Domain;
using MoreLinq;
using Mirivex.Clr;

namespace Costs.Domain.ЛекарственныеПрепараты {
    public class ЛекарственныйПрепаратDto : ЛекарственныйПрепаратBase {
        public ЛекарственныйПрепаратDto() { }

        /// <summary>
        /// This constructor does not assign the properties declared here, so the lists stay null
        /// and КоэффициентКратности stays zero unless set later.
        /// </summary>
        public ЛекарственныйПрепаратDto(ЛекарственныйПрепаратBase лпBase) {
            AssignFrom(лпBase);
        }

        public virtual IList<string> ВзаимозаменяемыеЛекарстваСмннКоды { get; set; }
        public virtual IList<string> ШтрихкодAggregated { get; set; }
        public virtual IList<string> ВзаимозаменяемыеЛекарстваШтрихкоды { get; set; }
        public virtual List<ГруппаВзаимозаменяемостиСЛекарствами> ГруппыВзаимозаменяемости { get; set; }
        public virtual ГруппаВзаимозаменяемостиСЛекарствами ВыбраннаяГруппаВзаимозаменяемости { get; set; }
        public virtual string Тип { get; set; }
        public virtual string НазваниеГруппыВзаимозаменяемости { get; set; }
        public virtual decimal КоэффициентКратности { get; set; }
    }
}
