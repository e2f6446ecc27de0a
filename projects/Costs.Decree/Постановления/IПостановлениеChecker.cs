/*
 * Per-decree checker contract. It extends the named-decree interface with a Guid, checks of OKPD2
 * codes and DecreeKtru values at a given moment, recommendations, comments and revision lookups.
 * Law parameters default to ЗаконEnum.НеУказан, and Закон is redeclared with the same type as the
 * inherited member.
 */
using System;
using Costs.Decree.Models;

namespace Costs.Decree.Постановления
{
    public interface IПостановлениеChecker : IИменованноеПостановление
    {
        Guid Guid { get; }

        //  Закона как свойства
        ЗаконEnum Закон { get; }

        //  Получение рекомендаций
        РекомендацияПоПостановлению GetRecommendations();

        //  По метаописанию кода
        DecreeCheckResult CheckDecree(КодОкпд2 code, DateTimeOffset at, ЗаконEnum law = ЗаконEnum.НеУказан);

        /// <summary>
        /// This overload returns DecreeKtruCheckResult. Both CheckDecree overloads take a
        /// DateTimeOffset, whereas КодПодпадаетПодПостановление and IsCheckNeeded take a DateTime.
        /// </summary>
        DecreeKtruCheckResult CheckDecree(DecreeKtru code, DateTimeOffset at, ЗаконEnum law = ЗаконEnum.НеУказан);

        //  Установка соответствия кода определенному постановлению
        bool КодПодпадаетПодПостановление(КодОкпд2 код, DateTime date, ЗаконEnum закон = ЗаконEnum.НеУказан);

        bool IsCheckNeeded(DateTime date, ЗаконEnum закон = ЗаконEnum.НеУказан);

        //  Последняя редакция постановления
        DateTime GetДатаПоследнейРедакции();
        
        //  Комментарий
        string GetComment(КодОкпд2 код, ЗаконEnum закон = ЗаконEnum.НеУказан);

        DecreeInfo GetDecreeInfo();
        /// <summary>
        /// Looks up revision info for the given Guid.
        /// </summary>
        DecreeRevisionInfo GetRevisionInfo(Guid guid);
    }
}
