using System;
using Mirivex.Helpers;

namespace Costs.Domain.РасчетНМЦК.Лекарства
{
    public class ПредельнаяЦенаЛекарства
    {
        /// <summary>
        /// The Id is the content hash, so it changes whenever any hashed field changes, and two
        /// records with equal content share an Id.
        /// </summary>
        public int Id => GetHashCode();

        /// <summary>
        ///     Международное непатентованное название
        /// </summary>
        public string MnnName { get; set; }

        /// <summary>
        ///     Торговое название
        /// </summary>
        public string TN { get; set; }

        /// <summary>
        ///     Лекарственная форма и дозировка
        /// </summary>
        public string FormDosagePackageInfo { get; set; }

        /// <summary>
        ///     Владелец патента
        /// </summary>
        public string OwnerName { get; set; }

        /// <summary>
        ///     Количество первичных упаковок
        /// </summary>
        public int PrimaryPackageCount { get; set; }

        /// <summary>
        ///     Предельная цена за количество первичных упаковок
        /// </summary>
        public decimal MaxPrice { get; set; }
        public decimal UnitPrice { get; set; }
        public bool IsPrimaryPackagePrice { get; set; }

        /// <summary>
        ///     Регистрационный документ лекарственного средства
        /// </summary>
        public string CertificateNumber { get; set; }

        /// <summary>
        ///     Дата регистрации цены на лекарственное средство
        /// </summary>
        public DateTime PriceRegistrationDate { get; set; }

        /// <summary>
        ///     Номер приказа
        /// </summary>
        public string PriceRegistrationDecisionNumber { get; set; }

        /// <summary>
        ///     Штриход суммарой дозированной лекарственной формы
        ///     Для уникальной идентификации правильно использовать Barcode && TN && OwnerName
        /// </summary>
        public string Barcode { get; set; }

        /// <summary>
        ///     Код Т до четвертого знака
        /// </summary>
        public string Atx { get; set; }

        /// <summary>
        ///     Конечный объем лекарственной формы готовой к применению
        ///     Используется для 564, 1650, 2237
        /// </summary>
        public decimal? ConsumerTotal { get; set; }

        /// <summary>
        ///     Общее количество активного вещества в 1 ЛФ лекарственной формы
        ///     Используется для 1760, 1761, 584
        /// </summary>
        public decimal? DosageFormCount { get; set; }

        /// <summary>
        ///     Дата исключения информации о ценах с портала - указывает на то, что записи
        ///     с портала (не важно какого-изделия) уже нет
        ///     Заставка: если в данные поля попало нам в руки, значит данная цена актуальной быть не должна.
        ///     Подумать про то, нужно ли это здесь.
        /// </summary>
        public DateTime? ExclusionDate { get; set; }

        /// <summary>
        /// Искалась ли эта запись в ГО.
        /// </summary>
        public bool FoundInGO { get; set; }

        public DateTime? StartDate { get; set; }

        /// <summary>
        /// A zero package count returns MaxPrice unchanged rather than dividing by zero.
        /// </summary>
        public decimal PricePerUnit
            => PrimaryPackageCount != 0
                ? MaxPrice/PrimaryPackageCount
                : MaxPrice;

        public ПредельнаяЦенаДляНМЦК ПредельнаяЦенаДляНМЦК(ПоискПредельныхЦенЛекарствArgs параметрыПоКоторымНашлиЦену,
            decimal РассчитаннаяЦенаЗаЕдиницу)
        {
            return new ПредельнаяЦенаДляНМЦК
            {
                ВладелецРУ = OwnerName,
                ДатаРУ = PriceRegistrationDate,
                НомерРУ = CertificateNumber,
                НомерРешенияРУ = PriceRegistrationDecisionNumber,
                ФормаДозировкаУпаковка = FormDosagePackageInfo,
                КоличествоВУпаковке = PrimaryPackageCount,
                КоличествоОбъемаДозировки = DosageFormCount,
                ПредельнаяЦенаИзКонтракта = MaxPrice,
                РассчитаннаяЦенаЗаЕдиницу = РассчитаннаяЦенаЗаЕдиницу,
                ПараметрыПриПоиске = параметрыПоКоторымНашлиЦену
            };
        }

        /// <summary>
        /// The hash covers identity and price fields but leaves out UnitPrice, ConsumerTotal,
        /// DosageFormCount and StartDate, so records that differ only in those share a hash and an
        /// Id. Equals is not overridden.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = (MnnName != null ? MnnName.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ (TN != null ? TN.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ (FormDosagePackageInfo != null ? FormDosagePackageInfo.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ (OwnerName != null ? OwnerName.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ (CertificateNumber != null ? CertificateNumber.GetHashCode() : 0);
                hashCode = (hashCode*397) ^
                           (PriceRegistrationDecisionNumber != null ? PriceRegistrationDecisionNumber.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ (Barcode != null ? Barcode.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ (Atx != null ? Atx.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ PrimaryPackageCount;
                hashCode = (hashCode*397) ^ MaxPrice.GetHashCode();
                hashCode = (hashCode * 397) ^ IsPrimaryPackagePrice.GetHashCode();
                hashCode = (hashCode*397) ^ PriceRegistrationDate.GetHashCode();
                hashCode = (hashCode*397) ^ (ExclusionDate != null ? ExclusionDate.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ FoundInGO.GetHashCode();
                return hashCode;
            }
        }
    }
}
