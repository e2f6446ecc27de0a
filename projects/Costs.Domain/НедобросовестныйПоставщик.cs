/*
 * Holds an entry from the unreliable-supplier register. CopyTo transfers every field except Id.
 * Equals identifies an entry by its register data, not by Id.
 */
using System;
using Mirivex.Domain;

namespace Costs.Domain
{
    public class НедобросовестныйПоставщик : IEntity
    {
        #region IEntity Members

        public virtual int Id { get; set; }

        #endregion IEntity Members

        public virtual string Наименование { get; set; }

        public virtual string ИНН { get; set; }

        public virtual string КПП { get; set; }

        public virtual DateTime ДатаВключения { get; set; }

        public virtual DateTime? ПланируемаяДатаИсключения { get; set; }

        public virtual DateTime ДатаОбновления { get; set; }

        public virtual DateTime? ДатаОбновленияWeb { get; set;  }
		
		public virtual string registryNum { get; set; }

        public virtual bool OnFtp { get; set;  }

        public virtual bool OnWeb { get; set; }

        public override bool Equals(object _other)
        {
            // Objects of different runtime types, including proxies or subclasses, are never
            // equal.
            if (_other == null || _other.GetType() != this.GetType())
                return false;
        
            НедобросовестныйПоставщик other = (НедобросовестныйПоставщик)_other;

            // Matches on ИНН, КПП, registry number and Наименование with outer whitespace ignored.
            // Id and all dates and flags are ignored.
            return ИНН == other.ИНН && КПП == other.КПП &&
                   Наименование.Trim() == other.Наименование.Trim() && registryNum == other.registryNum;
        }

        public override string ToString()
        {
            // .Date drops the time of day before formatting the inclusion date.
            return ДатаВключения.Date.ToString() + " " + ИНН + " " + Наименование + " " + registryNum;
        }


        public virtual void CopyTo(НедобросовестныйПоставщик item)
        {
            // Id is left untouched, so the target keeps its own identity.
            item.Наименование = Наименование;
            item.ИНН = ИНН;
            item.КПП = КПП;
            item.ДатаВключения = ДатаВключения;
            item.ПланируемаяДатаИсключения = ПланируемаяДатаИсключения;
            item.ДатаОбновления = ДатаОбновления;
            item.registryNum = registryNum;
            item.OnFtp = OnFtp;
           item.OnWeb = OnWeb;
           item.ДатаОбновленияWeb = ДатаОбновленияWeb;
        }
    }
}
