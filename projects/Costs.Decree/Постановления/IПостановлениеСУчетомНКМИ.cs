/*
 * Extends the decree checker with a match test and comments that also take a list of nkmi codes
 * alongside the OKPD2 code.
 */
using System;
using System.Collections.Generic;
using Costs.Decree.Models;

namespace Costs.Decree.Постановления
{
    public interface IПостановлениеСУчетомНКМИ : IПостановлениеChecker, IИменованноеПостановление
    {
        bool КодПодпадаетПодПостановлениеСУчетомНКМИ(КодОкпд2 кодОкпд, List<string> кодыНКМИ, DateTime date, ЗаконEnum закон = ЗаконEnum.НеУказан);

        List<string> GetCommentsСУчетомНКМИ(КодОкпд2 код, List<string> nkmis, ЗаконEnum закон = ЗаконEnum.НеУказан);
    }
}
