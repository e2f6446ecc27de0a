/*
 * Lists the program start-up phases, from checking the server connection to launching the program,
 * and each member carries a Russian Description text. Every value is set explicitly and rises in
 * declaration order from 20 to 100, with gaps between some values. A new phase therefore needs an
 * unused number that sits where it belongs in that order.
 */
using Mirivex.Clr.Standard;

namespace Costs.Presentation.Rebranding.SplashScreen
{
    public enum StartProgramLoadPhase
    {
        [Description("Проверка соединения с сервером")]
        ПроверкаСоединенияССервером = 20,
        [Description("Соединение с сервером установлено. Запуск модулей сервера")]
        ЗапускПлагинов = 21,
        [Description("Соединение с сервером установлено. Сервер загружает данные")]
        ЗагрузкаДанныхСервером = 22,
        [Description("Соединение с сервером установлено. Ожидание готовности сервера")]
        ОжиданиеЗапускаСервера = 25,
        [Description("Соединение с сервером установлено. Ожидание готовности базы данных")]
        ОжиданиеБазы = 26,
        [Description("Поиск доступных обновлений")]
        ПоискОбновлений = 27,
        [Description("Авторизация пользователя")]
        АвторизацияПользователя = 30,
        [Description("Проверка обновления программы")]
        ПроверкаОбновленияПрограммы = 40,
        [Description("Установка обновления программы")]
        УстановкаОбновленияПрограммы = 60, 
        [Description("Проверка лицензии")]
        ПроверкаЛицензии = 80,
        [Description("Запуск программы")] 
        ЗапускПрограммы = 100,        
    }
}
