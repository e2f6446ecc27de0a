/*
 * Declares three enums for contract execution data. Tax document kinds and penalty recovery types
 * carry EisCode strings for EIS mapping. The write-off grounds carry only Description labels.
 */
using Costs.Domain.EisMappings;

namespace Costs.Domain.Контракты.Исполнение
{
    /// <summary>
    /// Byte-backed, so values fit 0–255. Each EisCode string is one more than the numeric value;
    /// for example, НДФЛ15 = 6 maps to code "7". The Description attributes here are the
    /// System.ComponentModel type, a different attribute type from the one used on the enum below.
    /// ОПС, ОМС, ОСС and НДС have no Description.
    /// </summary>
    public enum КодВидаДокументаНалога : byte
    {
        [EisCode("1")]
        [System.ComponentModel.Description("НДФЛ 13%")]
        НДФЛ13 = 0,
        [EisCode("2")]
        ОПС = 1,
        [EisCode("3")]
        ОМС = 2,
        [EisCode("4")]
        ОСС = 3,
        [EisCode("5")]
        [System.ComponentModel.Description("Другие налоги/взносы")]
        ДругиеНалоги = 4,
        [EisCode("6")]
        [System.ComponentModel.Description("Страховые взносы на ОСС от НС на производстве и проф. заболеваний")]
        ОСС_ОТ_НС = 5,
        [EisCode("7")]
        [System.ComponentModel.Description("НДФЛ 15%")]
        НДФЛ15 = 6,
        [EisCode("8")]
        НДС = 7,
    }

    /// <summary>
    /// The Mirivex.Clr.Standard Description is written out in full because this file imports no
    /// Description namespace.
    /// </summary>
    public enum ОснованияСписанияНеустойкиШтрафаПени
    {
        [Mirivex.Clr.Standard.Description("Изменены условия в 2015, 2016 и 2020 годах по соглашению сторон")]
        СоглашениеСторон2015 = 0,
        [Mirivex.Clr.Standard.Description("В связи с распространением новой коронавирусной инфекции в 2020 году")]
        Ковид2020 = 1,
        [Mirivex.Clr.Standard.Description("В связи с увеличением цен на строительные ресурсы в 2021 и 2022 годах")]
        Стройматериалы2021 = 2,
        [Mirivex.Clr.Standard.Description("В связи с введением политических или экономических санкций и (или) союзов мер ограничительного характера")]
        Санкции2022 = 3,
        [Mirivex.Clr.Standard.Description("Обязательства по контракту исполнены в полном объеме с начислением неустойки (штрафа, пени)")]
        ОбязательстваИсполнены = 4,
    }

    /// <summary>
    /// Byte-backed, and its EIS codes are letters rather than digits: Штраф (0) maps to "F" and
    /// Пени (1) maps to "I".
    /// </summary>
    public enum ТипВзысканияНаНеустойку : byte
    {
        [EisCode("F")]
        Штраф = 0,
        [EisCode("I")]
        Пени = 1,
    }
}
