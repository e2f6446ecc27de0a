/*
 * Upload action kinds with implicit values from 0 in declaration order, so inserting a member
 * shifts the number of every later one.
 */
namespace Costs.Presentation.Licensing
{
    public enum ВыгрузитьВЕисAction
    {
        Извещение               ,
        ИзменениеИзвещения      ,
        ОтменаОпределенияПоставщика,
        Контракт                ,
        ОтправкаИзмененияИнформацииОКонтракте,
        ОтправкаИсправленияСведенийОКонтракте,
        Исполнение              ,
        ЗапросЦен               ,
        ИзменениеЗапросаЦен     ,
    }
}
