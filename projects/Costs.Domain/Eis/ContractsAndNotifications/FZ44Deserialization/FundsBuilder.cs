/*
 * Collects raw payment lines from a contract's funding data and turns them into contract payment
 * plans. Callers add entries through either AddFundsInfo overload, which append to the shared
 * PaymentInfos list. InferПланыОплаты then walks that list once and resolves a budget code for
 * each entry through КБКLoader, according to its PaymentInfoType. Target-article entries never
 * become plans themselves; when enabled, each one is attached to the plan whose end date, year and
 * month match it. A FormatException while resolving an entry becomes a warning on the supplied
 * ValidationResult and drops only that entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain;
using Costs.Domain.ПланыОплат;
using Mirivex.Clr.Standard;
using Costs.Infrastructure.ИнтеграцияООС.FZ44.XMLImport;

namespace Costs.Eis.ContractsAndNotifications.FZ44Deserialization
{
    class FundsBuilder
    {
        /// <summary>
        /// One raw payment line; its PaymentInfoType tells which kind of code КбкData holds.
        /// </summary>
        public class PaymentInfo
        {
            public PaymentInfoType PaymentInfoType;
            public DateTime? StartDate;
            public DateTime EndDate;
            public Int32 PaymentYear;
            public Int32? PaymentMonth;
            public String PaymentComment;
            public Decimal SumRUR;
            public String КбкData;
            public КодПоступленияСредств? КодПоступления;
        }

        public enum PaymentInfoType
        {
            NotSpecified,
            КБКДо2016,
            КБКС2016,
            КВР,
            TargetArticle
        }

        /// <summary>
        /// Filled in call order by AddFundsInfo, so the plans returned by InferПланыОплаты keep
        /// that order.
        /// </summary>
        public List<PaymentInfo> PaymentInfos = new List<PaymentInfo>();

        public void AddFundsInfo(String кбкData, DateTime? startDate, DateTime endDate, PaymentInfoType paymentInfoType, Decimal sumRUR, Int32? paymentMonth, Int32 paymentYear, String paymentComment, КодПоступленияСредств? кодПоступления)
        {
            PaymentInfos.Add(new PaymentInfo()
            {
                КбкData = кбкData,
                StartDate = startDate,
                EndDate = endDate,
                PaymentInfoType = paymentInfoType,
                SumRUR = sumRUR,
                PaymentMonth = paymentMonth,
                PaymentYear = paymentYear,
                PaymentComment = paymentComment,
                КодПоступления = кодПоступления
            });
        }

        internal void AddFundsInfo(Object kbkData, DateTime? startDate, DateTime endDate, PaymentInfoType paymentInfoType, Decimal sumRUR, Int32? paymentMonth, Int32 paymentYear, String comment, КодПоступленияСредств? кодПоступления)
        {
            // The as cast yields null for any non-string value, so such data arrives as a null
            // КбкData instead of throwing.
            AddFundsInfo(kbkData as String, startDate, endDate, paymentInfoType, sumRUR, paymentMonth, paymentYear, comment, кодПоступления);
        }

        public Boolean ContainsArticle()
        {
            // True as soon as one target-article entry exists, whatever загружатьЦелевуюСтатью
            // flag is later passed to InferПланыОплаты.
            return PaymentInfos.Any(x => x.PaymentInfoType == PaymentInfoType.TargetArticle);
        }

        internal List<ПланОплатыКонтракта> InferПланыОплаты(ValidationResult validationResult, ИсточникФинансирования иф, Boolean загружатьЦелевуюСтатью)
        {
            var результат = new List<ПланОплатыКонтракта>();
            // Target-article entries are skipped here and are used only below, as additions to
            // other plans.
            foreach (var paymentInfo in PaymentInfos.Where(x => x.PaymentInfoType != PaymentInfoType.TargetArticle))
            {
                КБК кбк;
                Статья статья;
                try
                {
                    // Only the pre-2016 code yields an article. The 2016-onward code and the КВР
                    // lookup give a КБК only, and an unspecified type gives a plan with neither.
                    switch (paymentInfo.PaymentInfoType)
                    {
                        case PaymentInfoType.КБКДо2016:
                            кбк = КБКLoader.GetКБК(paymentInfo.КбкData, ТипКБК.До2016);
                            статья = КБКLoader.GetСтатья(paymentInfo.КбкData, ТипКБК.До2016);
                            break;
                        case PaymentInfoType.КБКС2016:
                            кбк = КБКLoader.GetКБК(paymentInfo.КбкData, ТипКБК.После2016);
                            статья = null;
                            break;
                        case PaymentInfoType.КВР:
                            кбк = КБКLoader.GetКБКByКвр(paymentInfo.КбкData);
                            статья = null;
                            break;
                        case PaymentInfoType.NotSpecified:
                            кбк = null;
                            статья = null;
                            break;
                        case PaymentInfoType.TargetArticle:
                            continue;
                        default:
                            // This exception is not a FormatException, so it escapes the catch
                            // below and aborts the whole conversion.
                            throw new NotImplementedException();
                    }
                }
                catch (FormatException e)
                {
                    // The exception message fills {0} and the sum fills {1} with two decimals, so
                    // a sum of 1500 shows as 1500.00. The entry then yields no plan.
                    validationResult.AddWarningFormat(
                        "Ошибка загрузки плана оплаты контракта из бюджетных средств (сумма={1:0.00}). {0}"
                        , e.Message
                        , paymentInfo.SumRUR);
                    continue;
                }

                var result = new ПланОплатыКонтракта
                {
                    Примечание = paymentInfo.PaymentComment,
                    КБК = кбк,
                    Статья = статья,
                    СуммаВРублях = paymentInfo.SumRUR,
                    ИсточникФинансирования = иф,
                    Год = paymentInfo.PaymentYear,
                    Месяц = paymentInfo.PaymentMonth,
                    Подразделение = null,
                    ГодИзБюджета = null,
                    КодПоступления = paymentInfo.КодПоступления,
                    ЭтапKey = new ПланОплатыКонтракта.ПланОплатыКонтрактаЭтапKey()
                    {
                        EndDate = paymentInfo.EndDate,
                        StartDate = paymentInfo.StartDate
                    }
                };

                // With the flag off the lookup is empty, so no article is ever attached. Anonymous
                // types compare by property values, so entries with equal end date, year and month
                // share a key.
                var ключСтатей = PaymentInfos.Where(x => загружатьЦелевуюСтатью && x.PaymentInfoType == PaymentInfoType.TargetArticle)
                        .ToLookup(x => new { x.EndDate, x.PaymentYear, x.PaymentMonth }, x => x);


                var инфо = new { paymentInfo.EndDate, paymentInfo.PaymentYear, paymentInfo.PaymentMonth };
                // Entries with no КБК, meaning the unspecified type, never receive an article.
                if (кбк != null)
                {
                    // PaymentInfo does not override Equals, so Distinct compares references, and
                    // this holds when exactly one target-article entry has the key. Two matching
                    // entries leave the plan without an article.
                    if (ключСтатей[инфо].Distinct().Count() == 1)
                    {
                        var items = ключСтатей[инфо].First();
                        var source = items.КбкData;
                        // Replaces the plan's КБК with what SetArticle returns for it and the
                        // article's data, and takes the article's year and sum as the budget year
                        // and national-project sum.
                        result.КБК = КБКLoader.SetArticle(кбк, source);
                        result.ГодИзБюджета = items.PaymentYear;
                        result.СуммаВРубляхНацПроект = items.SumRUR;
                    }
                }

                результат.Add(result);
            }
            return результат;
        }
    }
}
