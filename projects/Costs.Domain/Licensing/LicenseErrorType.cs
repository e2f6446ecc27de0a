/*
 * Reasons a run can be denied, carried in LicenseInfo.ErrorType; None is the value left by
 * AllowRun.
 */
namespace Costs.Licensing
{
    public enum LicenseErrorType
    {
        None = 0,

        ЛицензияНеНайдена = 1,
        ЛицензияИзЧерногоСписка = 2,
        СрокДействияИстек = 3,
        СтараяВерсия = 4,
        МногоПодключений = 5,
        UnhandledError = 6,

        ЗаказчикиНеПредусмотренныеЛицензией = 7,
        БлокировкаПрограммыИзЗаЗаказчиковНеПредусмотренныхЛицензией = 8,
        ДВПАбонентОтключен = 9,
        КоличествоЗаказчиковБольшеРазрешенного = 10

    }
}
