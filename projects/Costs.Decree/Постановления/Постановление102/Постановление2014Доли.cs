using Costs.Decree.Interfaces;
using Costs.Decree.Models;
using Costs.Decree.Постановления.Implementations.Постановление102.CustomCommentsProcessor;
using System;
using System.Linq;

namespace Costs.Decree.Постановления.Постановление102
{
    public class Постановление2014Доли2021г : IПостановление2014, IПостановлениеChecker, IИменованноеПостановление
    {
        /// <summary>
        /// Revision year passed to the comments processors; the three classes load the same
        /// embedded data and differ only in this year and the code they report.
        /// </summary>
        const int Year = 2021;
        /// <summary>
        /// GUID постановления
        /// </summary>
        public Guid Guid => Data.Guid;

        public string ИмяПостановления => Data.ИмяПостановления;

        public КодПостановления УсловныйКод => КодПостановления._2014Доли2021;

        /// <summary>
        /// Закон сопоставляемых кодов, указанный для данного постановления
        /// </summary>
        public ЗаконEnum Закон => Data.Закон;

        public DecreeInfo GetDecreeInfo() => Data.Map();

        public DecreeRevisionInfo GetRevisionInfo(Guid guid)
            => Data.РедакцииПостановлений.FirstOrDefault(x => x.Guid == guid)
                .Map();

        public DecreeInfoData Data { get; }

        private ПостановлениеCheckerCommonLogic checkerLogic;
        /// <summary>
        /// Reads the embedded 2014 data once per instance, so each new instance pays the full read
        /// cost.
        /// </summary>
        public Постановление2014Доли2021г()
        {
            Data = EmbeddedDataReaderПостановления.ReadПостановление2014Embedded();
            checkerLogic = new ПостановлениеCheckerCommonLogic(new П2014CommentsProcessor(Year));
        }

        [Obsolete("Use CheckDecree()")]
        public bool КодПодпадаетПодПостановление(КодОкпд2 код, DateTime date, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            // CheckDecree takes DateTimeOffset; the DateTime argument is converted implicitly, so
            // a Local or Unspecified kind picks up the machine's offset.
            var result = CheckDecree(код, date, закон);

            if (result == null)
                return false;

            // Comparison with a null From is false, so a revision without a start date does not
            // reject the date here.
            if (date < result.RevisionInfo.From)
            {
                return false;
            }

            if (!result.UnderDecree)
                return false;

            // Being under the decree is not enough: the old API also demands at least one matched
            // comment for the 2021 year.
            if (result.MatchedComments.Count == 0)
                return false;

            return true;
        }

        /// <summary>
        /// Проверка необходимости проверки кода по постановлению
        /// </summary>
        /// <param name="date">Дата проверки</param>
        /// <param name="закон">Закон в котором проходит закупка (44 или 223)</param>
        /// <returns>True - проверять код по постановлению</returns>
        [Obsolete("Use Data property for load all data!")]
        public bool IsCheckNeeded(DateTime date, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            // From is inclusive and To exclusive; a missing bound is open. Example: From
            // 2021-01-01, To 2022-01-01 accepts 2021-12-31 but not 2022-01-01. The law argument is
            // ignored.
            return Data.РедакцииПостановлений.Any(x => (!x.From.HasValue || x.From <= date) && (x.To.HasValue && date < x.To || !x.To.HasValue));
        }

        /// <summary>
        /// Получить дату последней редакции
        /// </summary>
        /// <returns>Дата</returns>
        [Obsolete("Use Data property for load all data!")]
        public DateTime GetДатаПоследнейРедакции()
        {
            // Takes the last element in stored order, not the latest date; throws
            // InvalidOperationException if there are no revisions. A missing From returns the
            // current UTC time.
            var dt = Data.РедакцииПостановлений.Last().From;
            if (!dt.HasValue)
                return DateTime.UtcNow;
            else
                return dt.Value.DateTime;
        }

        [Obsolete("Use CheckDecree()")]
        public string GetComment(КодОкпд2 код, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            // Always checks at the current UTC moment, so the result can change over time for the
            // same code.
            DateTime at = DateTime.UtcNow;
            var result = CheckDecree(код, at, закон);

            if (result == null)
                return String.Empty;

            return ФорматтерКомментариевПостановления.FormatMatchedComment(result.MatchedComments);
        }

        /// <summary>
        /// Проверка кода по Постановлению на указанную дату
        /// </summary>
        /// <param name="code">код ОКПД2</param>
        /// <param name="at">Дата, когда нужно проверить код</param>
        /// <param name="law">Закон закупки</param>
        public DecreeCheckResult CheckDecree(КодОкпд2 code, DateTimeOffset at, ЗаконEnum law = ЗаконEnum.НеУказан)
            => checkerLogic.CheckDecree(Data, code, at, law);

        public DecreeKtruCheckResult CheckDecree(DecreeKtru code, DateTimeOffset at, ЗаконEnum law = ЗаконEnum.НеУказан)
            => checkerLogic.CheckKtruDecree(Data, code, at, law);

        /// <summary>
        /// Возвращает один или несколько процентов для кода ОКПД для действующей редакции Постановления (для заявок) и соответствующей редакции (для итоговых результатов)
        /// </summary>
        /// <param name="code">Код</param>
        /// <param name="at">Дата проверки</param>
        /// <returns>Возвращает один или несколько процентов для кода ОКПД для действующей редакции Постановления (для заявок) и соответствующей редакции (для итоговых результатов)</returns>
        public string GetПроценты(КодОкпд2 code, DateTimeOffset at)
        {
            // A separate logic with the percentages processor is built per call; the law is always
            // НеУказан, so the result does not depend on the procurement law.
            var logic = new ПостановлениеCheckerCommonLogic(new П2014ПроцентыCommentsProcessor(Year));
            // Unlike the obsolete methods there is no null check on the result; returns the text
            // of the first matched comment only, or null when nothing matched.
            return logic.CheckDecree(Data, code, at, ЗаконEnum.НеУказан)
                .MatchedComments.FirstOrDefault()?.Comment.Text;
        }

        /// <summary>
        /// Возвращает описание товаров для кода ОКПД для действующей редакции Постановления (для заявок) и соответствующей редакции (для итоговых результатов)
        /// </summary>
        /// <param name="code">Код</param>
        /// <param name="at">Дата проверки</param>
        /// <returns>Возвращает описание товаров для кода ОКПД для действующей редакции Постановления (для заявок) и соответствующей редакции (для итоговых результатов)</returns>
        public string GetТовары(КодОкпд2 code, DateTimeOffset at)
        {
            // Same as the percentages lookup but with the goods-description processor for this
            // year.
            var logic = new ПостановлениеCheckerCommonLogic(new П2014ТоварыCommentsProcessor(Year));
            return logic.CheckDecree(Data, code, at, ЗаконEnum.НеУказан)
                .MatchedComments.FirstOrDefault()?.Comment.Text;
        }

        /// <summary>
        /// Рекомендация по применению НП
        /// </summary>
        public РекомендацияПоПостановлению GetRecommendations() => Data.РекомендацияПоПостановлению;
    }



    public class Постановление2014Доли2022г : IПостановление2014, IПостановлениеChecker, IИменованноеПостановление
    {
        /// <summary>
        /// Only the year and УсловныйКод differ from the 2021 class; keep the three classes in step
        /// when changing one.
        /// </summary>
        const int Year = 2022;
        /// <summary>
        /// GUID постановления
        /// </summary>
        public Guid Guid => Data.Guid;

        public string ИмяПостановления => Data.ИмяПостановления;

        public КодПостановления УсловныйКод => КодПостановления._2014Доли2022;

        /// <summary>
        /// Закон сопоставляемых кодов, указанный для данного постановления
        /// </summary>
        public ЗаконEnum Закон => Data.Закон;

        public DecreeInfo GetDecreeInfo() => Data.Map();

        public DecreeRevisionInfo GetRevisionInfo(Guid guid)
            => Data.РедакцииПостановлений.FirstOrDefault(x => x.Guid == guid)
                .Map();

        public DecreeInfoData Data { get; }

        private ПостановлениеCheckerCommonLogic checkerLogic;
        public Постановление2014Доли2022г()
        {
            Data = EmbeddedDataReaderПостановления.ReadПостановление2014Embedded();
            checkerLogic = new ПостановлениеCheckerCommonLogic(new П2014CommentsProcessor(Year));
        }

        [Obsolete("Use CheckDecree()")]
        public bool КодПодпадаетПодПостановление(КодОкпд2 код, DateTime date, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            var result = CheckDecree(код, date, закон);

            if (result == null)
                return false;

            // A revision with null From never fails this comparison.
            if (date < result.RevisionInfo.From)
            {
                return false;
            }

            if (!result.UnderDecree)
                return false;

            // A match with no comments for the 2022 year counts as not under the decree.
            if (result.MatchedComments.Count == 0)
                return false;

            return true;
        }

        /// <summary>
        /// Проверка необходимости проверки кода по постановлению
        /// </summary>
        /// <param name="date">Дата проверки</param>
        /// <param name="закон">Закон в котором проходит закупка (44 или 223)</param>
        /// <returns>True - проверять код по постановлению</returns>
        [Obsolete("Use Data property for load all data!")]
        public bool IsCheckNeeded(DateTime date, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            // Inclusive From, exclusive To, open on missing bounds; the law argument is not used.
            return Data.РедакцииПостановлений.Any(x => (!x.From.HasValue || x.From <= date) && (x.To.HasValue && date < x.To || !x.To.HasValue));
        }

        /// <summary>
        /// Получить дату последней редакции
        /// </summary>
        /// <returns>Дата</returns>
        [Obsolete("Use Data property for load all data!")]
        public DateTime GetДатаПоследнейРедакции()
        {
            // Order of stored revisions decides the result; throws when the list is empty.
            var dt = Data.РедакцииПостановлений.Last().From;
            if (!dt.HasValue)
                return DateTime.UtcNow;
            else
                return dt.Value.DateTime;
        }

        [Obsolete("Use CheckDecree()")]
        public string GetComment(КодОкпд2 код, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            // Evaluated at the current UTC time, not at a caller-supplied date.
            DateTime at = DateTime.UtcNow;
            var result = CheckDecree(код, at, закон);

            if (result == null)
                return String.Empty;

            return ФорматтерКомментариевПостановления.FormatMatchedComment(result.MatchedComments);
        }

        /// <summary>
        /// Проверка кода по Постановлению на указанную дату
        /// </summary>
        /// <param name="code">код ОКПД2</param>
        /// <param name="at">Дата, когда нужно проверить код</param>
        /// <param name="law">Закон закупки</param>
        public DecreeCheckResult CheckDecree(КодОкпд2 code, DateTimeOffset at, ЗаконEnum law = ЗаконEnum.НеУказан)
            => checkerLogic.CheckDecree(Data, code, at, law);

        public DecreeKtruCheckResult CheckDecree(DecreeKtru code, DateTimeOffset at, ЗаконEnum law = ЗаконEnum.НеУказан)
            => checkerLogic.CheckKtruDecree(Data, code, at, law);

        /// <summary>
        /// Возвращает один или несколько процентов для кода ОКПД для действующей редакции Постановления (для заявок) и соответствующей редакции (для итоговых результатов)
        /// </summary>
        /// <param name="code">Код</param>
        /// <param name="at">Дата проверки</param>
        /// <returns>Возвращает один или несколько процентов для кода ОКПД для действующей редакции Постановления (для заявок) и соответствующей редакции (для итоговых результатов)</returns>
        public string GetПроценты(КодОкпд2 code, DateTimeOffset at)
        {
            // Law is fixed to НеУказан; only the first matched comment's text is returned, or
            // null.
            var logic = new ПостановлениеCheckerCommonLogic(new П2014ПроцентыCommentsProcessor(Year));
            return logic.CheckDecree(Data, code, at, ЗаконEnum.НеУказан)
                .MatchedComments.FirstOrDefault()?.Comment.Text;
        }

        /// <summary>
        /// Возвращает описание товаров для кода ОКПД для действующей редакции Постановления (для заявок) и соответствующей редакции (для итоговых результатов)
        /// </summary>
        /// <param name="code">Код</param>
        /// <param name="at">Дата проверки</param>
        /// <returns>Возвращает описание товаров для кода ОКПД для действующей редакции Постановления (для заявок) и соответствующей редакции (для итоговых результатов)</returns>
        public string GetТовары(КодОкпд2 code, DateTimeOffset at)
        {
            var logic = new ПостановлениеCheckerCommonLogic(new П2014ТоварыCommentsProcessor(Year));
            return logic.CheckDecree(Data, code, at, ЗаконEnum.НеУказан)
                .MatchedComments.FirstOrDefault()?.Comment.Text;
        }

        /// <summary>
        /// Рекомендация по применению НП
        /// </summary>
        public РекомендацияПоПостановлению GetRecommendations() => Data.РекомендацияПоПостановлению;
    }

    public class Постановление2014Доли2023г : IПостановление2014, IПостановлениеChecker, IИменованноеПостановление
    {
        /// <summary>
        /// Only the year and УсловныйКод differ from the 2021 and 2022 classes.
        /// </summary>
        const int Year = 2023;
        /// <summary>
        /// GUID постановления
        /// </summary>
        public Guid Guid => Data.Guid;

        public string ИмяПостановления => Data.ИмяПостановления;

        public КодПостановления УсловныйКод => КодПостановления._2014Доли2023;

        /// <summary>
        /// Закон сопоставляемых кодов, указанный для данного постановления
        /// </summary>
        public ЗаконEnum Закон => Data.Закон;

        public DecreeInfo GetDecreeInfo() => Data.Map();

        public DecreeRevisionInfo GetRevisionInfo(Guid guid)
            => Data.РедакцииПостановлений.FirstOrDefault(x => x.Guid == guid)
                .Map();

        public DecreeInfoData Data { get; }

        private ПостановлениеCheckerCommonLogic checkerLogic;
        public Постановление2014Доли2023г()
        {
            Data = EmbeddedDataReaderПостановления.ReadПостановление2014Embedded();
            checkerLogic = new ПостановлениеCheckerCommonLogic(new П2014CommentsProcessor(Year));
        }

        [Obsolete("Use CheckDecree()")]
        public bool КодПодпадаетПодПостановление(КодОкпд2 код, DateTime date, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            var result = CheckDecree(код, date, закон);

            if (result == null)
                return false;

            // A revision with null From passes this check.
            if (date < result.RevisionInfo.From)
            {
                return false;
            }

            if (!result.UnderDecree)
                return false;

            // Requires at least one matched comment for the 2023 year.
            if (result.MatchedComments.Count == 0)
                return false;

            return true;
        }

        /// <summary>
        /// Проверка необходимости проверки кода по постановлению
        /// </summary>
        /// <param name="date">Дата проверки</param>
        /// <param name="закон">Закон в котором проходит закупка (44 или 223)</param>
        /// <returns>True - проверять код по постановлению</returns>
        [Obsolete("Use Data property for load all data!")]
        public bool IsCheckNeeded(DateTime date, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            // Inclusive From, exclusive To; a missing bound leaves that side open. The law is
            // ignored.
            return Data.РедакцииПостановлений.Any(x => (!x.From.HasValue || x.From <= date) && (x.To.HasValue && date < x.To || !x.To.HasValue));
        }

        /// <summary>
        /// Получить дату последней редакции
        /// </summary>
        /// <returns>Дата</returns>
        [Obsolete("Use Data property for load all data!")]
        public DateTime GetДатаПоследнейРедакции()
        {
            // Uses stored order, not the maximum date; throws on an empty list.
            var dt = Data.РедакцииПостановлений.Last().From;
            if (!dt.HasValue)
                return DateTime.UtcNow;
            else
                return dt.Value.DateTime;
        }

        [Obsolete("Use CheckDecree()")]
        public string GetComment(КодОкпд2 код, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            DateTime at = DateTime.UtcNow;
            var result = CheckDecree(код, at, закон);

            if (result == null)
                return String.Empty;

            return ФорматтерКомментариевПостановления.FormatMatchedComment(result.MatchedComments);
        }

        /// <summary>
        /// Проверка кода по Постановлению на указанную дату
        /// </summary>
        /// <param name="code">код ОКПД2</param>
        /// <param name="at">Дата, когда нужно проверить код</param>
        /// <param name="law">Закон закупки</param>
        public DecreeCheckResult CheckDecree(КодОкпд2 code, DateTimeOffset at, ЗаконEnum law = ЗаконEnum.НеУказан)
            => checkerLogic.CheckDecree(Data, code, at, law);

        public DecreeKtruCheckResult CheckDecree(DecreeKtru code, DateTimeOffset at, ЗаконEnum law = ЗаконEnum.НеУказан)
            => checkerLogic.CheckKtruDecree(Data, code, at, law);

        /// <summary>
        /// Возвращает один или несколько процентов для кода ОКПД для действующей редакции Постановления (для заявок) и соответствующей редакции (для итоговых результатов)
        /// </summary>
        /// <param name="code">Код</param>
        /// <param name="at">Дата проверки</param>
        /// <returns>Возвращает один или несколько процентов для кода ОКПД для действующей редакции Постановления (для заявок) и соответствующей редакции (для итоговых результатов)</returns>
        public string GetПроценты(КодОкпд2 code, DateTimeOffset at)
        {
            // Law fixed to НеУказан; first matched comment's text or null.
            var logic = new ПостановлениеCheckerCommonLogic(new П2014ПроцентыCommentsProcessor(Year));
            return logic.CheckDecree(Data, code, at, ЗаконEnum.НеУказан)
                .MatchedComments.FirstOrDefault()?.Comment.Text;
        }

        /// <summary>
        /// Возвращает описание товаров для кода ОКПД для действующей редакции Постановления (для заявок) и соответствующей редакции (для итоговых результатов)
        /// </summary>
        /// <param name="code">Код</param>
        /// <param name="at">Дата проверки</param>
        /// <returns>Возвращает описание товаров для кода ОКПД для действующей редакции Постановления (для заявок) и соответствующей редакции (для итоговых результатов)</returns>
        public string GetТовары(КодОкпд2 code, DateTimeOffset at)
        {
            var logic = new ПостановлениеCheckerCommonLogic(new П2014ТоварыCommentsProcessor(Year));
            return logic.CheckDecree(Data, code, at, ЗаконEnum.НеУказан)
                .MatchedComments.FirstOrDefault()?.Comment.Text;
        }

        /// <summary>
        /// Рекомендация по применению НП
        /// </summary>
        public РекомендацияПоПостановлению GetRecommendations() => Data.РекомендацияПоПостановлению;
    }
}
