/*
 * Decides which identifying fields of a supplier get exported, based on its country and
 * organisation type. Most checks rest on ПоставщикСостоитНаУчетеВНалоговомОргане, which treats
 * Russian suppliers as registered and other suppliers as registered when they have tax identifiers
 * or a registration date.
 */
using Costs.Domain.Справочники;
using System;

namespace Costs.Eis.FZ44.Export
{
    public static class ЭкспортПоставщикаHelper
    {
        #region ПоставщикСостоитНаУчетеВНалоговомОргане - состоит ли поставщик на учете в налоговом оргнане
        public static bool ПоставщикСостоитНаУчетеВНалоговомОргане(
            ПоставщикBase поставщик
        )
        {
            // Any supplier from РоссийскаяФедерация counts as registered whatever its type, so the
            // NotSupportedException below is reached only for other countries.
            if(поставщик.Страна == ГосударствоПоставщика.РоссийскаяФедерация) { return true; }

            switch(поставщик.ТипОрганизации)
            {
                case ТипОрганизацииПоставщика.ЮридическоеЛицо:
                    // A foreign legal entity with an ИНН or a КПП counts as registered; with
                    // neither, only a ДатаПостановкиНаУчет makes it so. Example: КПП alone gives
                    // true.
                    if(string.IsNullOrWhiteSpace(поставщик.ИНН) && string.IsNullOrWhiteSpace(поставщик.КПП))
                    {
                        return поставщик.ДатаПостановкиНаУчет.HasValue;
                    }
                    return true;
                case ТипОрганизацииПоставщика.ФизическоеЛицо:
                    // For an individual only ИНН is checked, not КПП.
                    if(string.IsNullOrWhiteSpace(поставщик.ИНН))
                    {
                        return поставщик.ДатаПостановкиНаУчет.HasValue;
                    }
                    return true;
                default:
                    throw new NotSupportedException();
            }
        }
        #endregion
        #region НужноВыгружатьКПП
        /// <summary>
        /// Проверка - нужно ли выгружать КПП поставщика
        /// </summary>
        /// <param name="поставщик"></param>
        /// <returns></returns>
        public static bool НужноВыгружатьКПП(
            ПоставщикBase поставщик
        )
        {
            // Individuals never export КПП, even when registered.
            if(поставщик.ТипОрганизации == ТипОрганизацииПоставщика.ФизическоеЛицо) { return false; }

            return
                ПоставщикСостоитНаУчетеВНалоговомОргане(поставщик);
        }
        #endregion
        #region НужноВыгружатьИНН
        public static bool НужноВыгружатьИНН(
            ПоставщикBase поставщик
        )
        {
            return
                ПоставщикСостоитНаУчетеВНалоговомОргане(поставщик);
        }
        #endregion
        #region НужноВыгружатьИП
        public static bool НужноВыгружатьИП(
            ПоставщикBase поставщик
        )
        {
            if(поставщик.ТипОрганизации == ТипОрганизацииПоставщика.ФизическоеЛицо) { return true; }
            return false;
        }
        #endregion
        #region НужноВыгружатьОКПО
        public static bool НужноВыгружатьОКПО(
            Поставщик поставщик
        )
        {
            return поставщик.ТипОрганизации == ТипОрганизацииПоставщика.ЮридическоеЛицо;
        }
        #endregion
        #region НужноВыгружатьИдентификационныйКодНалогоплательщика
        public static bool НужноВыгружатьИдентификационныйКодНалогоплательщика(Поставщик поставщик)
        {
            // Holds for every supplier outside РоссийскаяФедерация, independent of the
            // registration check.
            return поставщик.Страна != ГосударствоПоставщика.РоссийскаяФедерация;
        }
        #endregion

    }
}
