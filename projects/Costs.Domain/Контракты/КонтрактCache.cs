namespace Costs.Domain.Контракты
{
    using System;
    using Mirivex.Domain;
    using Newtonsoft.Json;

    /// <summary>
    /// Кэш на объект типа <see cref="Контракт"/>.
    /// </summary>
    public class КонтрактCache
    {
        /// <summary>
        /// Сквозной идентификатор.
        /// </summary>
        public virtual int Id { get; set; }

        /// <inheritdoc cref="Контракт.СтатусИсполнения"/>
        [NonDumped]
        [JsonIgnore]
        public virtual Domain.Закупки.СтатусИсполнения? СтатусИсполнения { get; set; }

        /// <inheritdoc cref="Контракт.ЭкономияПриРасторжении"/>
        [NonDumped]
        [JsonIgnore]
        public virtual decimal? ЭкономияПриРасторжении { get; set; }

        /// <inheritdoc cref="Контракт.ПланОплатыСумма"/>
        [NonDumped]
        [JsonIgnore]
        public virtual decimal? ПланОплатыСумма { get; set; }

        /// <inheritdoc cref="Контракт.ПланОплатыСуммаНацПроект"/>
        [NonDumped]
        [JsonIgnore]
        public virtual decimal? ПланОплатыСуммаНацПроект { get; set; }

        /// <inheritdoc cref="Контракт.ПланОплатыЦелеваяСтатьяНацПроект"/>
        [NonDumped]
        [JsonIgnore]
        public virtual string ПланОплатыЦелеваяСтатьяНацПроектCsv { get; set; }

        /// <inheritdoc cref="Контракт.КонецПервогоЭтапаИсполнения"/>
        [NonDumped]
        [JsonIgnore]
        public virtual DateTime? КонецПервогоЭтапаИсполнения { get; set; }

        /// <inheritdoc cref="Контракт.СпецификацииСумма"/>
        [NonDumped]
        [JsonIgnore]
        public virtual decimal? СпецификацииСумма { get; set; }

        /// <inheritdoc cref="Контракт.ПоставленоНаСумму"/>
        [NonDumped]
        [JsonIgnore]
        public virtual decimal? ПоставленоНаСумму { get; set; }

        /// <inheritdoc cref="Контракт.ПериодИсполненияНачалоДействия"/>
        [NonDumped]
        [JsonIgnore]
        public virtual DateTime? ПериодИсполненияНачалоДействия { get; set; }

        /// <inheritdoc cref="Контракт.ПериодИсполненияОкончаниеДействия"/>
        [NonDumped]
        [JsonIgnore]
        public virtual DateTime? ПериодИсполненияОкончаниеДействия { get; set; }

        /// <inheritdoc cref="Контракт.ДатаРасторжения" />
        [NonDumped]
        [JsonIgnore]
        public virtual DateTime? ДатаРасторжения { get; set; }

        /// <inheritdoc cref="Контракт.ПричинаРасторженияКонтрактаCode"/>
        [NonDumped]
        [JsonIgnore]
        public virtual string ПричинаРасторженияКонтрактаCode { get; set; }

        /// <inheritdoc cref="Контракт.ПричинаРасторженияКонтрактаДоп"/>
        [NonDumped]
        [JsonIgnore]
        public virtual string ПричинаРасторженияКонтрактаДоп { get; set; }

        /// <inheritdoc cref="Контракт.ДатаПолнойОплаты"/>
        [NonDumped]
        [JsonIgnore]
        public virtual DateTime? ДатаПолнойОплаты { get; set; }

        /// <inheritdoc cref="Контракт.ДатаПоследнейПоставки"/>
        [NonDumped]
        [JsonIgnore]
        public virtual DateTime? ДатаПоследнейПоставки { get; set; }

        /// <inheritdoc cref="Контракт.ДатаПоследнейОплаты"/>
        [NonDumped]
        [JsonIgnore]
        public virtual DateTime? ДатаПоследнейОплаты { get; set; }

        /// <inheritdoc cref="Контракт.ДатаПоследнегоДопСоглашения"/>
        [NonDumped]
        [JsonIgnore]
        public virtual DateTime? ДатаПоследнегоДопСоглашения { get; set; }

        /// <inheritdoc cref="Контракт.ЗначениеНДСВРублях"/>
        [NonDumped]
        [JsonIgnore]
        public virtual decimal? ЗначениеНДСВРублях { get; set; }

        /// <inheritdoc cref="Контракт.СуммаПоИтогуРасторжения"/>
        [NonDumped]
        [JsonIgnore]
        public virtual decimal? СуммаПоИтогуРасторжения { get; set; }

        /// <inheritdoc cref="Контракт.ЭтапыКонтракта"/>
        [NonDumped]
        [JsonIgnore]
        public virtual string ЭтапыКонтракта { get; set; }

        /// <inheritdoc cref="Контракт.ОплаченнаяСумма"/>
        [NonDumped]
        [JsonIgnore]
        public virtual decimal? ОплаченнаяСумма { get; set; }

        /// <inheritdoc cref="Контракт.СуммаВозвратов"/>
        [NonDumped]
        [JsonIgnore]
        public virtual decimal? СуммаВозвратов { get; set; }

        /// <inheritdoc cref="Контракт.СуммыНачисленнойНеустойкиПоГодамJson"/>
        [NonDumped]
        [JsonIgnore]
        public virtual string СуммыНачисленнойНеустойкиПоГодамJson { get; set; }

        /// <inheritdoc cref="Контракт.ПоставленоНаСуммуВвыбранномГодуJson"/>
        [NonDumped]
        [JsonIgnore]
        public virtual string ПоставленоНаСуммуВвыбранномГодуJson { get; set; }

        /// <inheritdoc cref="Контракт.ОплаченнаяНеустойкаПоДатеJson"/>
        [NonDumped]
        [JsonIgnore]
        public virtual string ОплаченннаяНеустойкаПоДатеJson { get; set; }

        /// <inheritdoc cref="Контракт.СписаннаяНеустойкаПоДатеJson"/>
        [NonDumped]
        [JsonIgnore]
        public virtual string СписаннаяНеустойкаПоДатеJson { get; set; }

        /// <inheritdoc cref="Контракт.ОкпдКтруCsv"/>
        [NonDumped]
        [JsonIgnore]
        public virtual string ОкпдКтруCsv { get; set; }

        /// <inheritdoc cref="Контракт.СодержитМедизделие"/>
        [NonDumped]
        [JsonIgnore]
        public virtual bool? СодержитМедИзделие { get; set; }

        /// <inheritdoc cref="Контракт.СодержитЛП"/>
        [NonDumped]
        [JsonIgnore]
        public virtual bool? СодержитЛП { get; set; }

        /// <inheritdoc cref="Контракт.НомерЛицевогоСчетаЗаказчика"/>
        [NonDumped]
        [JsonIgnore]
        public virtual string НомерЛицевогоСчетаЗаказчика { get; set; }

        /// <inheritdoc cref="Контракт.Поставщики_ТипПоставщика"/>
        [NonDumped]
        [JsonIgnore]
        public virtual string Поставщики_ТипПоставщика { get; set; }

        /// <inheritdoc cref="Контракт.Поставщики_Руководитель"/>
        [NonDumped]
        [JsonIgnore]
        public virtual string Поставщики_Руководитель { get; set; }

        /// <inheritdoc cref="Контракт.Поставщики_Юр_адрес"/>
        [NonDumped]
        [JsonIgnore]
        public virtual string Поставщики_Юр_адрес { get; set; }

        /// <inheritdoc cref="Контракт.Поставщики_Факт_адрес"/>
        [NonDumped]
        [JsonIgnore]
        public virtual string Поставщики_Факт_адрес { get; set; }

        /// <inheritdoc cref="Контракт.Поставщики_ОргПравоваяФормаКод"/>
        [NonDumped]
        [JsonIgnore]
        public virtual string Поставщики_ОргПравоваяФормаКод { get; set; }

        /// <inheritdoc cref="Контракт.Поставщики_Title"/>
        [NonDumped]
        [JsonIgnore]
        public virtual string Поставщики_Title { get; set; }

        /// <inheritdoc cref="Контракт.Поставщики_КраткоеНаименование"/>
        [NonDumped]
        [JsonIgnore]
        public virtual string Поставщики_КраткоеНаименование { get; set; }

        /// <inheritdoc cref="Контракт.Поставщики_КПП"/>
        [NonDumped]
        [JsonIgnore]
        public virtual string Поставщики_КПП { get; set; }

        /// <inheritdoc cref="Контракт.Поставщики_ИНН"/>
        [NonDumped]
        [JsonIgnore]
        public virtual string Поставщики_ИНН { get; set; }

        /// <inheritdoc cref="Контракт.Поставщики_СтатусныеСвойства"/>
        [NonDumped]
        [JsonIgnore]
        public virtual string Поставщики_СтатусныеСвойства { get; set; }

        /// <inheritdoc cref="Контракт.Поставщики_Email"/>
        [NonDumped]
        [JsonIgnore]
        public virtual string Поставщики_Email { get; set; }

        /// <inheritdoc cref="Контракт.Поставщики_Телефон"/>
        [NonDumped]
        [JsonIgnore]
        public virtual string Поставщики_Телефон { get; set; }
    }
}
