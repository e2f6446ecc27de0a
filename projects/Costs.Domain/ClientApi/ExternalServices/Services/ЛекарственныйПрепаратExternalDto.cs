/*
 * Describes one drug record as delivered by the external drugs service: international and trade
 * names with internal and external codes, dosage, packaging, registration certificate data,
 * manufacturer and interchangeability information. It has no behaviour of its own.
 * ЛекарственныеПрепаратыExternalService deserializes lists of it and passes each item to
 * ЛекарственныйПрепаратExternalDtoMapper.Map to get the domain ЛекарственныйПрепаратDto.
 */
using System;
using System.Collections.Generic;
using Costs.Domain;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.ЛекарственныеПрепараты;

namespace Costs.ClientApi.ExternalServices.Services
{
    public sealed class ЛекарственныйПрепаратExternalDto
    {
        public string КодМНН { get; set; } 

        public string ВнешнийКодМНН { get; set; }

        public string КодТН { get; set; }

        public string ВнешнийКодТН { get; set; }

        public string НаименованиеМНН { get; set; } 

        public string ТорговоеНаименование { get; set; }

        public bool ЯвляетсяЖНВЛП { get; set; }

        public string ЛекарственнаяФорма { get; set; }

        public decimal ЗначениеДозировки { get; set; }

        public string НомерРегУдостоверения { get; set; }

        public string ВладелецРегУдостоверения { get; set; }

        public string Производитель { get; set; }

        public Страна СтранаПроизводителя { get; set; }

        public string НазваниеУпаковки { get; set; }

        public decimal КолвоУпаковкиПервичное { get; set; }

        /// <summary>
        /// Unlike the primary package count above, this count is nullable, so a missing value can
        /// be told apart from zero.
        /// </summary>
        public decimal? КоличествоПотребительскихЕдиниц { get; set; }

        public int КолвоУпаковкиВторичное { get; set; }

        public string ПолнаяФормаДозировки { get; set; }

        public string КомплектностьУпаковки { get; set; }

        public ЕдиницаИзмерения ЕдиницаИзмеренияДозировки { get; set; }

        public ЕдиницаИзмерения ПотребительскаяЕдиницаИзмерения { get; set; }

        public DateTime? ДатаОбновленияРегУдостоверения { get; set; }

        /// <summary>
        /// None of the list properties has an initializer, so each is null on a newly constructed
        /// instance.
        /// </summary>
        public IList<string> ВзаимозаменяемыеЛекарстваСмннКоды { get; set; }

        public IList<string> ШтрихкодAggregated { get; set; }

        public IList<string> ВзаимозаменяемыеЛекарстваШтрихкоды { get; set; }

        public IList<InterchangeableDrugsGroup> ГруппыВзаимозаменяемости { get; set; }
    }
}
