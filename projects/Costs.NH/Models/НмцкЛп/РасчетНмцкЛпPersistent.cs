/*
 * Persisted NMCK calculation for medicines. The rows and the medicine are held as serialized text
 * columns next to a few scalar settings, and versioning comes from VersionedEntityImpl.
 */
using System;
using Costs.Domain.РасчетНМЦК.Лекарства;
using Mirivex.Domain;

namespace Costs.NH.Models.НмцкЛп
{
    public class РасчетНмцкЛпPersistent : VersionedEntityImpl
    {
        /// <summary>
        /// Properties are virtual so NHibernate can build lazy-loading proxies over the entity.
        /// </summary>
        public virtual int ЗнаковПослеЗапятой { get; set; }

        public virtual string Описание { get; set; }
       
        public virtual string SerializedНМЦКrows { get; set; }
        

        public virtual bool ДляЛекарства { get; set; }

        public virtual string SerializedЛекарство { get; set; }


        public virtual DateTime? ДатаРасчета { get; set; }

        /// <summary>
        /// Starts as an empty string, so a new calculation never has a null name.
        /// </summary>
        public virtual string Название { get; set; } = "";

        public virtual ВидРасчетаНмцкДляЛП ВидРасчета { get; set; }

        public virtual int? ПорядокПовторногоРасчета { get; set; }
    }
}
