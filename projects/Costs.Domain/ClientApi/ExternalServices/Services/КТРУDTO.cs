/*
 * Receives a КТРУ catalogue entry from an external service and turns it into the domain КТРУ
 * reference item. ToЭлементСправочника converts the nested characteristic and classification DTOs
 * through their own ToЭлементСправочника methods. It fills the nullable flags and the version with
 * fixed defaults.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Decree.Dictionary.Interfaces;
using Costs.Domain;
using Costs.Domain.ReadonlyСправочники;
using Mirivex.Clr;

namespace Costs.ClientApi.ExternalServices.Services
{
    public class КТРУDTO
    {
        public string Код { get; set; }

        public string КодОКПД { get; set; }

        public string Наименование { get; set; }

        public string НаименованиеОКПД { get; set; }

        public string Описание { get; set; }

        public string КодРодителя { get; set; }

        public DateTime? ДатаНачалаДействия { get; set; }

        public DateTime? ДатаОкончанияДействия { get; set; }

        public bool? Актуален { get; set; }

        public int? Версия { get; set; }

        public bool? ЯвляетсяШаблоном { get; set; }

        public List<КлассификацияКТРУDTO> Классификации { get; set; }

        public List<ХарактеристикаКТРУDTO> Характеристики { get; set; }

        public ЕдиницаИзмерения ЕдиницаИзмерения { get; set; }

        /// <summary>
        /// Copied as a list into ЕдиницаИзмеренияList, separately from the single ЕдиницаИзмерения
        /// above.
        /// </summary>
        public List<ЕдиницаИзмерения> ЕдиницыИзмерения { get; set; }
        
        /// <summary>
        /// The names shift on the way: Наименование becomes Описание, and Описание becomes
        /// ПодробноеОписание. A null ЯвляетсяШаблоном or Актуален becomes false, and a null Версия
        /// becomes -1. For example, Версия = null gives a КТРУ with Версия -1, while Версия = 3
        /// stays 3.
        /// </summary>
        public Costs.Domain.ReadonlyСправочники.КТРУ ToЭлементСправочника() => new Costs.Domain.ReadonlyСправочники.КТРУ()
        {
            Код = this.Код,
            КодОКПД = this.КодОКПД,
            НаименованиеОКПД = this.НаименованиеОКПД,
            Описание = this.Наименование,
            ПодробноеОписание = this.Описание,
            Характеристики = Maybe.WithEnumerable(Характеристики).Select(x => x.ToЭлементСправочника()).ToList(),
            Классификации = Maybe.WithEnumerable(Классификации).Select(x => x.ToЭлементСправочника()).ToList(),
            ЕдиницаИзмерения = ЕдиницаИзмерения,
            ЕдиницаИзмеренияList = Maybe.WithEnumerable(ЕдиницыИзмерения).ToList(),
            ЯвляетсяШаблоном = ЯвляетсяШаблоном ?? false,
            ДатаНачалаДействия = ДатаНачалаДействия,
            КодРодителя = КодРодителя,
            Актуален = Актуален ?? false,
            Версия = Версия ?? -1
        };
    }
}
