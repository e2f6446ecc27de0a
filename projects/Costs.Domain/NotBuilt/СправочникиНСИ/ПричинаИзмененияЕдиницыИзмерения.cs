/*
 * Reasons for changing a unit of measure: other, a unit missing from КТРУ, or aligning it with the
 * concluded contract; Иное is the default.
 */
using Mirivex.Clr.Standard;

namespace Costs.Domain.СправочникиНСИ
{
    public enum ПричинаИзмененияЕдиницыИзмерения
    {
        [Description("Иное")]
        Иное,

        [Description("В КТРУ отсутствует необходимая единица измерения")]
        ОтсутствуетНеобходимаяЕдиница,

        [Description("Приведение единицы измерения в соответствие с заключенным контрактом")]
        ПриведениеВСоответствиеСКонтрактом,
    }
}
