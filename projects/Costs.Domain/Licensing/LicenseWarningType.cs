/*
 * Warning kinds for an allowed run; AllowRun defaults to Undescribed.
 */
namespace Costs.Licensing
{
    public enum LicenseWarningType
    {
        Undescribed = 0,

        ЗаказчикиНеПредусмотренныеЛицензией = 1,
        КоличествоЗаказчиковБольшеРазрешенного = 2

    }
}
