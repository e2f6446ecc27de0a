/*
 * Decides whether an OKPD2 or KTRU code falls under one of four group decrees, and holds one
 * checker class per group. Each checker reads its own embedded decree data once in its
 * constructor. It then hands every check to a shared ПостановлениеCheckerCommonLogic, built with
 * one custom comment processor. That processor takes stored comments tagged with its CustomType
 * and attaches their text to a code from the hierarchy of the checked OKPD2 code. The obsolete
 * bool and string helpers all go through CheckDecree and read its result, so the four checkers
 * differ only in which data reader they call.
 */
using Costs.Decree.Models;
using Costs.Decree.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Costs.Decree.Постановления.Постановление617Группы
{
    /// <summary>
    /// Turns stored comments tagged with CustomType into matched comments for a single OKPD2 code;
    /// each group checker below passes its own instance into ПостановлениеCheckerCommonLogic.
    /// </summary>
    public class П617_ИмяПроизводственнойГруппыCommentsProcessor : ICustomCommentsProcessor
    {
        /// <summary>
        /// The result is built from comments, rev and okpdCode alone; the order of the tagged
        /// comments is kept in the output.
        /// </summary>
        public List<MatchedComment> Match(List<DecreeCommentData> comments, DecreeRevisionInfoData rev, SourceCode okpdCode, IReadOnlyList<SourceCode> nkmiCodes, IReadOnlyList<MatchedCode> matchedCodes, bool isKtru)            
        {
            // Uses ordinal string equality against the static CustomType, so comments of any other
            // custom type, or with a null CustomType, are dropped here.
            var filtered = comments.Where(x => x.CustomType == CustomType).ToList();
            if (filtered.Count == 0)
            {
                // Returns an empty list, not null, so callers can enumerate the result without a
                // null check.
                return new List<MatchedComment>(0);
            }
            // The private overload returns null when the hierarchy yields no code; those nulls are
            // removed, so each tagged comment gives at most one entry.
            return filtered.Select(x=>Match(x, rev, okpdCode)).Where(x=>x!=null).ToList();
        }

        /// <summary>
        /// The loop body returns on its first pass, so only the first code the hierarchy helper
        /// yields is used and the rest are never enumerated. For a sequence A, B, C the comment is
        /// attached to A; for an empty sequence the method returns null.
        /// </summary>
        private MatchedComment Match(DecreeCommentData commentData, DecreeRevisionInfoData rev, SourceCode okpdCode)
        {
            var okpd2DictionaryType = rev.Okpd2DictionaryType;
            // The dictionary type is taken from the revision, so the hierarchy lookup depends on
            // which revision the caller passes in.
            foreach (var treeCode in ПостановлениеCheckerCommonLogic.GetИерархияОтЛистьевогоККорневомуКоду(okpd2DictionaryType, okpdCode.Code))
            {
                var sourceCode = okpdCode;
                // Type Custom plus the copied CustomType keep the result recognisable as this
                // processor's output. The text is taken as stored, and SourceCode keeps the
                // checked okpdCode rather than the hierarchy code.
                return new MatchedComment()
                {
                    Comment = new DecreeComment()
                    {
                        Type = DecreeCodeCommentType.Custom,
                        Code = new DecreeCode() { Code = treeCode },
                        CustomType = CustomType,
                        Text = commentData.Text,
                    },
                    SourceCode = sourceCode
                };
            }
            return null;
        }
        /// <summary>
        /// Public, static and not readonly, it is both the filter key in Match and the tag written
        /// into every produced comment. Assigning it at run time changes both for all instances.
        /// </summary>
        public static string CustomType = "П617_ИмяПроизводственнойГруппы";
    }

    /// <summary>
    /// All state lives in Data and _checkerLogic, both set once in the constructor. Every query
    /// reads them without changing them.
    /// </summary>
    public class Постановление617ГруппаДеревянныеДуховые : IПостановлениеChecker, IИменованноеПостановление
    {
        /// <summary>
        /// Carries the П617 comment processor, so custom comments for this group come out of
        /// CheckDecree; it is created once and reused for every call.
        /// </summary>
        private readonly ПостановлениеCheckerCommonLogic _checkerLogic;
        public Guid Guid { get { return Data.Guid; } }
        public string ИмяПостановления { get { return Data.ИмяПостановления; } }
        public КодПостановления УсловныйКод { get { return Data.УсловныйКод; } }
        public ЗаконEnum Закон { get { return Data.Закон; } }
        public DecreeInfo GetDecreeInfo()
        {
            return Data.Map();
        }

        public DecreeRevisionInfo GetRevisionInfo(Guid guid)
        {
            // FirstOrDefault yields null when no revision has the given Guid, and that null is
            // passed to Map as is.
            return Data.РедакцииПостановлений.FirstOrDefault(x => x.Guid == guid).Map();
        }

        public DecreeInfoData Data { get; }
        
        public Постановление617ГруппаДеревянныеДуховые()
        {
            Data = EmbeddedDataReaderПостановления.ReadПостановление617ГруппаДеревянныеДуховые();
            // The processor list is fixed here, so adding another custom comment type for this
            // group means extending this list.
            _checkerLogic = new ПостановлениеCheckerCommonLogic(new List<ICustomCommentsProcessor> { new П617_ИмяПроизводственнойГруппыCommentsProcessor() });
        }
        [Obsolete]
        public bool КодПодпадаетПодПостановление(КодОкпд2 код, DateTime date, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            // The DateTime converts implicitly to DateTimeOffset. Utc values get a zero offset,
            // while Local and Unspecified values get the machine's local offset.
            var res = CheckDecree(код, date, закон);
            if (res == null)
            {
                return false;
            }
            // Even when the shared logic returns a revision, a date earlier than that revision's
            // From gives false. With From null, the revision is open at the start and UnderDecree
            // decides.
            if (res.RevisionInfo.From != null && date<res.RevisionInfo.From)
            {
                return false;
            }
            return res.UnderDecree;
        }
        [Obsolete]
        public bool IsCheckNeeded(DateTime date, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            // A revision applies when date lies in the half-open range [From, To): a date equal to
            // To is outside it, and a null bound is unbounded.
            return Data.РедакцииПостановлений.Any(x => (x.From == null || x.From <= date)
                                                      && (x.To == null || date < x.To));
        }
        [Obsolete]
        public DateTime GetДатаПоследнейРедакции()
        {
            // Last() takes the final entry in stored order, so that order decides which revision
            // counts as latest. Last() throws InvalidOperationException when there are no
            // revisions.
            var date = Data.РедакцииПостановлений.Last().From;
            if (date == null)
            {
                // A latest revision with no start date is reported as the current UTC time.
                return DateTime.UtcNow;
            }
            // .DateTime drops the offset and returns the clock time with Kind Unspecified.
            return date.Value.DateTime;
        }
        [Obsolete]
        public string GetComment(КодОкпд2 код, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            // The comment is always computed for the current UTC moment, so the same code can give
            // a different text once another revision starts.
            var at = DateTime.UtcNow;
            var res = CheckDecree(код, at, закон);
            if (res == null)
            {
                return String.Empty;
            }
            // Formats every matched comment from the check, including those made by the П617
            // processor, into one string.
            return ФорматтерКомментариевПостановления.FormatMatchedComment(res.MatchedComments);
        }
        public DecreeCheckResult CheckDecree(КодОкпд2 code, DateTimeOffset at, ЗаконEnum law = ЗаконEnum.НеУказан)
        {
            // Both overloads pass the same Data to the shared logic; this one takes OKPD2 codes,
            // and the next one takes KTRU codes.
            return _checkerLogic.CheckDecree(Data, code, at, law);
        }
        public DecreeKtruCheckResult CheckDecree(DecreeKtru code, DateTimeOffset at, ЗаконEnum law = ЗаконEnum.НеУказан)
        {
            return _checkerLogic.CheckKtruDecree(Data, code, at, law);
        }
        public РекомендацияПоПостановлению GetRecommendations()
        {
            return Data.РекомендацияПоПостановлению;
        }
    }
}
namespace Costs.Decree.Постановления.Постановление617Группы
{
    /// <summary>
    /// Has the same members and logic as Постановление617ГруппаДеревянныеДуховые and differs only
    /// in the data reader. A behaviour change made in one of the four checkers does not carry over
    /// to the others.
    /// </summary>
    public class Постановление617ГруппаЗвуковоеОборудование : IПостановлениеChecker, IИменованноеПостановление
    {
        private readonly ПостановлениеCheckerCommonLogic _checkerLogic;
        public Guid Guid { get { return Data.Guid; } }
        public string ИмяПостановления { get { return Data.ИмяПостановления; } }
        public КодПостановления УсловныйКод { get { return Data.УсловныйКод; } }
        public ЗаконEnum Закон { get { return Data.Закон; } }
        public DecreeInfo GetDecreeInfo()
        {
            return Data.Map();
        }

        public DecreeRevisionInfo GetRevisionInfo(Guid guid)
        {
            return Data.РедакцииПостановлений.FirstOrDefault(x => x.Guid == guid).Map();
        }

        public DecreeInfoData Data { get; }
        
        public Постановление617ГруппаЗвуковоеОборудование()
        {
            // Each group reads its own embedded data set, and each of the four builds its own
            // instance of the same comment processor.
            Data = EmbeddedDataReaderПостановления.ReadПостановление617ГруппаЗвуковоеОборудование();
            _checkerLogic = new ПостановлениеCheckerCommonLogic(new List<ICustomCommentsProcessor> { new П617_ИмяПроизводственнойГруппыCommentsProcessor() });
        }
        [Obsolete]
        public bool КодПодпадаетПодПостановление(КодОкпд2 код, DateTime date, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            var res = CheckDecree(код, date, закон);
            if (res == null)
            {
                return false;
            }
            // A result whose revision starts after date still counts as not under the decree.
            if (res.RevisionInfo.From != null && date<res.RevisionInfo.From)
            {
                return false;
            }
            return res.UnderDecree;
        }
        [Obsolete]
        public bool IsCheckNeeded(DateTime date, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            // Same half-open [From, To) test as the other checkers: a null bound never excludes a
            // date.
            return Data.РедакцииПостановлений.Any(x => (x.From == null || x.From <= date)
                                                      && (x.To == null || date < x.To));
        }
        [Obsolete]
        public DateTime GetДатаПоследнейРедакции()
        {
            // The latest revision is simply the last one in the list; an empty list makes Last()
            // throw.
            var date = Data.РедакцииПостановлений.Last().From;
            if (date == null)
            {
                return DateTime.UtcNow;
            }
            return date.Value.DateTime;
        }
        [Obsolete]
        public string GetComment(КодОкпд2 код, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            var at = DateTime.UtcNow;
            var res = CheckDecree(код, at, закон);
            if (res == null)
            {
                return String.Empty;
            }
            return ФорматтерКомментариевПостановления.FormatMatchedComment(res.MatchedComments);
        }
        public DecreeCheckResult CheckDecree(КодОкпд2 code, DateTimeOffset at, ЗаконEnum law = ЗаконEnum.НеУказан)
        {
            return _checkerLogic.CheckDecree(Data, code, at, law);
        }
        public DecreeKtruCheckResult CheckDecree(DecreeKtru code, DateTimeOffset at, ЗаконEnum law = ЗаконEnum.НеУказан)
        {
            return _checkerLogic.CheckKtruDecree(Data, code, at, law);
        }
        public РекомендацияПоПостановлению GetRecommendations()
        {
            return Data.РекомендацияПоПостановлению;
        }
    }
}
namespace Costs.Decree.Постановления.Постановление617Группы
{
    /// <summary>
    /// A third copy of the group checker; only the data reader call in the constructor differs.
    /// </summary>
    public class Постановление617ГруппаМедныеДуховые : IПостановлениеChecker, IИменованноеПостановление
    {
        private readonly ПостановлениеCheckerCommonLogic _checkerLogic;
        public Guid Guid { get { return Data.Guid; } }
        public string ИмяПостановления { get { return Data.ИмяПостановления; } }
        public КодПостановления УсловныйКод { get { return Data.УсловныйКод; } }
        public ЗаконEnum Закон { get { return Data.Закон; } }
        public DecreeInfo GetDecreeInfo()
        {
            return Data.Map();
        }

        public DecreeRevisionInfo GetRevisionInfo(Guid guid)
        {
            return Data.РедакцииПостановлений.FirstOrDefault(x => x.Guid == guid).Map();
        }

        public DecreeInfoData Data { get; }
        
        public Постановление617ГруппаМедныеДуховые()
        {
            // Data must be assigned before any property or check is used, since they all read it
            // without a null check.
            Data = EmbeddedDataReaderПостановления.ReadПостановление617ГруппаМедныеДуховые();
            _checkerLogic = new ПостановлениеCheckerCommonLogic(new List<ICustomCommentsProcessor> { new П617_ИмяПроизводственнойГруппыCommentsProcessor() });
        }
        [Obsolete]
        public bool КодПодпадаетПодПостановление(КодОкпд2 код, DateTime date, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            var res = CheckDecree(код, date, закон);
            if (res == null)
            {
                return false;
            }
            // Guards against a revision whose From is later than the requested date.
            if (res.RevisionInfo.From != null && date<res.RevisionInfo.From)
            {
                return false;
            }
            return res.UnderDecree;
        }
        [Obsolete]
        public bool IsCheckNeeded(DateTime date, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            return Data.РедакцииПостановлений.Any(x => (x.From == null || x.From <= date)
                                                      && (x.To == null || date < x.To));
        }
        [Obsolete]
        public DateTime GetДатаПоследнейРедакции()
        {
            var date = Data.РедакцииПостановлений.Last().From;
            if (date == null)
            {
                return DateTime.UtcNow;
            }
            // Conversion through .DateTime loses the stored offset.
            return date.Value.DateTime;
        }
        [Obsolete]
        public string GetComment(КодОкпд2 код, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            var at = DateTime.UtcNow;
            var res = CheckDecree(код, at, закон);
            if (res == null)
            {
                return String.Empty;
            }
            // An empty string, not null, is returned when the check gives no result.
            return ФорматтерКомментариевПостановления.FormatMatchedComment(res.MatchedComments);
        }
        public DecreeCheckResult CheckDecree(КодОкпд2 code, DateTimeOffset at, ЗаконEnum law = ЗаконEnum.НеУказан)
        {
            return _checkerLogic.CheckDecree(Data, code, at, law);
        }
        public DecreeKtruCheckResult CheckDecree(DecreeKtru code, DateTimeOffset at, ЗаконEnum law = ЗаконEnum.НеУказан)
        {
            return _checkerLogic.CheckKtruDecree(Data, code, at, law);
        }
        public РекомендацияПоПостановлению GetRecommendations()
        {
            return Data.РекомендацияПоПостановлению;
        }
    }
}
namespace Costs.Decree.Постановления.Постановление617Группы
{
    /// <summary>
    /// A fourth copy of the group checker, loading its own data and sharing nothing with the other
    /// three at run time.
    /// </summary>
    public class Постановление617ГруппаМикрофоны : IПостановлениеChecker, IИменованноеПостановление
    {
        private readonly ПостановлениеCheckerCommonLogic _checkerLogic;
        public Guid Guid { get { return Data.Guid; } }
        public string ИмяПостановления { get { return Data.ИмяПостановления; } }
        public КодПостановления УсловныйКод { get { return Data.УсловныйКод; } }
        public ЗаконEnum Закон { get { return Data.Закон; } }
        public DecreeInfo GetDecreeInfo()
        {
            return Data.Map();
        }

        public DecreeRevisionInfo GetRevisionInfo(Guid guid)
        {
            return Data.РедакцииПостановлений.FirstOrDefault(x => x.Guid == guid).Map();
        }

        public DecreeInfoData Data { get; }
        
        public Постановление617ГруппаМикрофоны()
        {
            // Reads this group's embedded data; the processor list built next is identical to the
            // other groups'.
            Data = EmbeddedDataReaderПостановления.ReadПостановление617ГруппаМикрофоны();
            _checkerLogic = new ПостановлениеCheckerCommonLogic(new List<ICustomCommentsProcessor> { new П617_ИмяПроизводственнойГруппыCommentsProcessor() });
        }
        [Obsolete]
        public bool КодПодпадаетПодПостановление(КодОкпд2 код, DateTime date, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            var res = CheckDecree(код, date, закон);
            if (res == null)
            {
                return false;
            }
            // Returns false before UnderDecree is read whenever date precedes the revision's From.
            if (res.RevisionInfo.From != null && date<res.RevisionInfo.From)
            {
                return false;
            }
            return res.UnderDecree;
        }
        [Obsolete]
        public bool IsCheckNeeded(DateTime date, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            return Data.РедакцииПостановлений.Any(x => (x.From == null || x.From <= date)
                                                      && (x.To == null || date < x.To));
        }
        [Obsolete]
        public DateTime GetДатаПоследнейРедакции()
        {
            var date = Data.РедакцииПостановлений.Last().From;
            if (date == null)
            {
                return DateTime.UtcNow;
            }
            return date.Value.DateTime;
        }
        [Obsolete]
        public string GetComment(КодОкпд2 код, ЗаконEnum закон = ЗаконEnum.НеУказан)
        {
            // Uses UtcNow, unlike the bool helper above, which takes its date from the caller.
            var at = DateTime.UtcNow;
            var res = CheckDecree(код, at, закон);
            if (res == null)
            {
                return String.Empty;
            }
            return ФорматтерКомментариевПостановления.FormatMatchedComment(res.MatchedComments);
        }
        public DecreeCheckResult CheckDecree(КодОкпд2 code, DateTimeOffset at, ЗаконEnum law = ЗаконEnum.НеУказан)
        {
            return _checkerLogic.CheckDecree(Data, code, at, law);
        }
        public DecreeKtruCheckResult CheckDecree(DecreeKtru code, DateTimeOffset at, ЗаконEnum law = ЗаконEnum.НеУказан)
        {
            // KTRU codes go through CheckKtruDecree on the same Data and processor as the OKPD2
            // checks.
            return _checkerLogic.CheckKtruDecree(Data, code, at, law);
        }
        public РекомендацияПоПостановлению GetRecommendations()
        {
            return Data.РекомендацияПоПостановлению;
        }
    }
}
