/*
 * Checks whether an ОКПД2 code, or a КТРУ position, falls under a decree revision that is in force
 * at a given moment, and gathers the comments to show with the result. CheckDecree and
 * CheckKtruDecree first pick the actual revision. They then pass one or several source codes
 * through CheckCode, which walks each code's hierarchy against the revision's included and
 * excluded codes. For КТРУ, matches found by ОКПД2, НКМИ and name patterns are merged per decree
 * code, and a match counts as under the decree only when every required flag is present. Revision
 * lookups and hierarchies are cached in static concurrent dictionaries that all instances share.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Costs.Decree.Dictionary;
using Costs.Decree.Dictionary.Interfaces;
using Costs.Decree.Interfaces;
using Costs.Decree.Models;
using Costs.Decree.Постановления;

#nullable enable
namespace Costs.Decree
{
    public class ПостановлениеCheckerCommonLogic
    {
        /// <summary>
        /// Optional handlers for comments of type Custom. It stays null when the parameterless
        /// constructor is used, so GetComments checks for null before using it.
        /// </summary>
        private IList<ICustomCommentsProcessor> customCommentsProcessors;
        /// <summary>
        /// Per-revision cache of every excluded code of every included code, kept both as a list
        /// and as a set of code strings. It is static and never cleared, so an entry built for a
        /// revision is reused for the rest of the process.
        /// </summary>
        private static ConcurrentDictionary<DecreeRevisionInfoData, (List<DecreeExcludedCodeData> excludedCodesData, HashSet<string> excludedCodes)> excludedCodesDataDictionary = new ConcurrentDictionary<DecreeRevisionInfoData, (List<DecreeExcludedCodeData>, HashSet<string>)>();
        /// <summary>
        /// Per-revision cache of the included codes, kept as a list and a set of their code
        /// strings; it is filled by CheckCode in the same way as the excluded cache.
        /// </summary>
        private static ConcurrentDictionary<DecreeRevisionInfoData, (List<DecreeCodeData>, HashSet<string>)> includedCodesDataDictionary = new ConcurrentDictionary<DecreeRevisionInfoData, (List<DecreeCodeData>, HashSet<string>)>();
        /// <summary>
        /// Cache of hierarchy sets keyed by dictionary instance and code. The same code can give
        /// different sets under different dictionary types.
        /// </summary>
        private static ConcurrentDictionary<(IПростойСправочник, string), HashSet<string>> иерархииDictionary = new ConcurrentDictionary<(IПростойСправочник, string), HashSet<string>>();

        /// <summary>
        /// Returns the first revision in list order whose period holds the moment, or null when
        /// none does. A missing From or To leaves that side open.
        /// </summary>
        public static DecreeRevisionInfoData GetActualRevision(IReadOnlyList<DecreeRevisionInfoData> revisions, DateTimeOffset at)
        {
            return revisions.FirstOrDefault<DecreeRevisionInfoData>((Func<DecreeRevisionInfoData, bool>)(x =>
            {
                DateTimeOffset? from = x.From;
                // From is inclusive, so a revision that starts exactly at the moment still
                // applies.
                if (from.HasValue && !(from.GetValueOrDefault() <= at))
                    return false;
                DateTimeOffset? to = x.To;
                // To is exclusive. With From = 10 and To = 20, a moment of 20 fails here, and the
                // next revision starting at 20 can take over.
                if (to.HasValue)
                    return at < to.GetValueOrDefault();
                return true;
            }));
        }

        /// <summary>
        /// Finds the first revision whose From is at or after the given revision's To. It returns
        /// null when the given revision has no To or no candidate has a From.
        /// </summary>
        public static DecreeRevisionInfoData GetNextRevision(IReadOnlyList<DecreeRevisionInfoData> revisions, DecreeRevisionInfoData after) => revisions.FirstOrDefault<DecreeRevisionInfoData>((Func<DecreeRevisionInfoData, bool>)(x =>
        {
            DateTimeOffset? from = x.From;
            DateTimeOffset? to = after.To;
            return from.HasValue & to.HasValue && from.GetValueOrDefault() >= to.GetValueOrDefault();
        }));

        public ПостановлениеCheckerCommonLogic()
        {
        }

        public ПостановлениеCheckerCommonLogic(ICustomCommentsProcessor customCommentsProcessor) => customCommentsProcessors = (IList<ICustomCommentsProcessor>)new List<ICustomCommentsProcessor>()
    {
      customCommentsProcessor
    };

        public ПостановлениеCheckerCommonLogic(IList<ICustomCommentsProcessor> customCommentsProcessors) => this.customCommentsProcessors = customCommentsProcessors;

        /// <summary>
        /// Picks the first code of a comment that lies in the checked code's hierarchy and none of
        /// whose own excluded codes lie in it. It returns null when none qualifies.
        /// </summary>
        public static DecreeCode MatchCommentCode(
          HashSet<string> иерархияОтЛистьевогоККорневомуКоду,
          DecreeCommentData comment)
        {
            return comment.Codes.FirstOrDefault<DecreeCode>((Func<DecreeCode, bool>)(x =>
            {
                if (!иерархияОтЛистьевогоККорневомуКоду.Contains(x.Code))
                    return false;
                // An empty or null exclusion list accepts the code. Otherwise a single excluded
                // code found in the hierarchy rejects it, even though the code itself matched.
                return x.ExcludedCodes == null || ((IEnumerable<ExcludedDecreeCode>)x.ExcludedCodes).Count() == 0 || !((IEnumerable<ExcludedDecreeCode>)x.ExcludedCodes).Any<ExcludedDecreeCode>((Func<ExcludedDecreeCode, bool>)(excludedCode => иерархияОтЛистьевогоККорневомуКоду.Contains(excludedCode.Code)));
            }));
        }

        /// <summary>
        /// Returns null when no revision is in force at the moment. Otherwise it builds the НКМИ
        /// and ОКПД2 source codes from the КТРУ position and checks them all against that revision.
        /// The law argument is not read here.
        /// </summary>
        public DecreeKtruCheckResult? CheckKtruDecree(
          DecreeInfoData постановлениеEmbedded,
          DecreeKtru code,
          DateTimeOffset at,
          ЗаконEnum law)
        {
            DecreeRevisionInfoData actualRevisionInfo = ПостановлениеCheckerCommonLogic.GetActualRevision((IReadOnlyList<DecreeRevisionInfoData>)постановлениеEmbedded.РедакцииПостановлений, at);
            if (actualRevisionInfo == null)
                return (DecreeKtruCheckResult)null;
            // Classifier entries of type Nkmi become the НКМИ source list, each code string passed
            // through a КодОкпд2 conversion.
            List<SourceCode> nkmiCodes = ((IEnumerable<DecreeKtruClassifierCode>)code.Classifiers).Where<DecreeKtruClassifierCode>((Func<DecreeKtruClassifierCode, bool>)(x => x.Type == DecreeKtruClassifierCodeType.Nkmi)).Select<DecreeKtruClassifierCode, SourceCode>((Func<DecreeKtruClassifierCode, SourceCode>)(x => new SourceCode()
            {
                Type = SourceCodeType.FromClassifier,
                Code = (string)new КодОкпд2(x.Code)
            })).ToList<SourceCode>();
            // The КТРУ's original ОКПД2 code is always checked first and is tagged
            // OriginalFromKtru so that later steps can tell it apart.
            List<SourceCode> okpdCodes = new List<SourceCode>()
      {
        new SourceCode()
        {
          Type = SourceCodeType.OriginalFromKtru,
          Code = (string) code.OriginalCode
        }
      };
            // The nearest existing code is added only when the revision's dictionary is not the
            // one that keeps retired codes.
            if (actualRevisionInfo.Okpd2DictionaryType != Okpd2DictionaryType.ОКПД2_КПЕС2008_WithRetired)
                okpdCodes.Add(new SourceCode()
                {
                    Type = SourceCodeType.NearestExistingFromKtru,
                    Code = (string)code.NearestCode
                });
            // Classifier ОКПД2 codes are used only if they sit under the original or nearest code,
            // unless the revision sets IgnoreChildSignOnFilteringClassifiers. The parent test
            // always uses the ОКПД2_КПЕС2008 dictionary.
            okpdCodes.AddRange(((IEnumerable<DecreeKtruClassifierCode>)code.Classifiers).Where<DecreeKtruClassifierCode>((Func<DecreeKtruClassifierCode, bool>)(x => x.Type == DecreeKtruClassifierCodeType.Okpd2 && (actualRevisionInfo.IgnoreChildSignOnFilteringClassifiers || IsChildOf(x.Code, code.OriginalCode.Код) || IsChildOf(x.Code, code.NearestCode.Код)))).Select<DecreeKtruClassifierCode, SourceCode>((Func<DecreeKtruClassifierCode, SourceCode>)(x => new SourceCode()
            {
                Type = SourceCodeType.FromClassifier,
                Code = (string)new КодОкпд2(x.Code)
            })));
            return CheckKtruDecreeVersion(постановлениеEmbedded, actualRevisionInfo, (IReadOnlyList<SourceCode>)okpdCodes, (IReadOnlyList<SourceCode>)nkmiCodes, code.Actual, code.KtruName);
        }

        /// <summary>
        /// Rejects a null code or a code with no Код value by throwing. It returns null when no
        /// revision is in force at the moment.
        /// </summary>
        public DecreeCheckResult? CheckDecree(
          DecreeInfoData постановлениеEmbedded,
          КодОкпд2 code,
          DateTimeOffset at,
          ЗаконEnum law = ЗаконEnum.НеУказан)
        {
            if (code?.Код == null)
                throw new ArgumentNullException(nameof(code), "Код ОКПД2 должен быть заполнен");
            DecreeRevisionInfoData actualRevisionInfo = ПостановлениеCheckerCommonLogic.GetActualRevision((IReadOnlyList<DecreeRevisionInfoData>)постановлениеEmbedded.РедакцииПостановлений, at);
            if (actualRevisionInfo == null)
                return (DecreeCheckResult)null;
            return CheckDecreeVersion(постановлениеEmbedded, actualRevisionInfo, new SourceCode()
            {
                Type = SourceCodeType.FromOkpd2,
                Code = (string)code
            });
        }

        /// <summary>
        /// A code counts as retired when the dictionary that keeps retired entries marks it as not
        /// actual.
        /// </summary>
        public static bool IsRetired(string code) => !ПостановлениеCheckerCommonLogic.GetСправочник(Okpd2DictionaryType.ОКПД2_КПЕС2008_WithRetired).GetЭлемент(code).Актуален;

        /// <summary>
        /// Builds the flags a КТРУ match must collect to be under the decree. A decree code with an
        /// ОКПД2 code, НКМИ codes and name patterns needs all three, so a match found only by ОКПД2
        /// is then not enough. Excluded matches get Never.
        /// </summary>
        public static CodeMatchedBy GetKtruMustMatchBy(MatchedCode match)
        {
            if (match.MatchType == CodeMatchTypeEnum.Excluded)
                return CodeMatchedBy.Never;
            CodeMatchedBy ktruMustMatchBy = CodeMatchedBy.None;
            if (match.Code.Code != null)
                ktruMustMatchBy |= CodeMatchedBy.ByOkpd;
            if (match.Code.HaveNkmi)
                ktruMustMatchBy |= CodeMatchedBy.ByNkmi;
            if (match.Code.HaveKtruNames)
                ktruMustMatchBy |= CodeMatchedBy.ByKtruName;
            return ktruMustMatchBy;
        }

        /// <summary>
        /// A plain ОКПД2 check only needs the ByOkpd flag, except for excluded matches.
        /// </summary>
        public static CodeMatchedBy GetOkpdMustMatchBy(MatchedCode match) => match.MatchType != CodeMatchTypeEnum.Excluded ? CodeMatchedBy.ByOkpd : CodeMatchedBy.Never;

        /// <summary>
        /// Merges new matches into the given list, changes it in place and returns the same list. A
        /// new match that joins an existing entry adds the matchedBy flag to that entry, while a
        /// match appended as new keeps its own MatchedBy.
        /// </summary>
        public static List<MatchedCode> KtruAddMatches(
          List<MatchedCode> sourceCollection,
          IEnumerable<MatchedCode> appendMatches,
          CodeMatchedBy matchedBy)
        {
            foreach (MatchedCode matched in appendMatches)
            {
                // Matches without a decree code cannot be compared by Guid and are always
                // appended.
                if (matched.Code == null)
                {
                    sourceCollection.Add(matched);
                }
                else
                {
                    // An entry is the same when it has the same decree code Guid and, if the new
                    // match has a source code, an equal source code. For example, an НКМИ match
                    // for code G with no source code merges into every existing ОКПД2 match for G,
                    // whatever its source.
                    MatchedCode[] sameCodes = ((IEnumerable<MatchedCode>)sourceCollection).Where<MatchedCode>((Func<MatchedCode, bool>)(x =>
                    {
                        Guid? guid = x.Code?.Guid;
                        Guid matchedGuid = matched.Code.Guid;
                        return (guid.HasValue && guid.GetValueOrDefault() == matchedGuid) && (matched.SourceCode == null || matched.SourceCode.Equals(x.SourceCode));
                    })).ToArray<MatchedCode>();
                    if (sameCodes.Length == 0)
                        sourceCollection.Add(matched);
                    else
                        foreach (MatchedCode sameCode in sameCodes)
                            sameCode.MatchedBy |= matchedBy;
                }
            }
            return sourceCollection;
        }

        /// <summary>
        /// Only included matches get comments. They are the revision's comments whose Guid is
        /// listed in the matched decree code's CommentsGuids, each tied back to that code and its
        /// source code.
        /// </summary>
        public IEnumerable<MatchedComment> GetCommentsForCodeFromRevision(
          DecreeRevisionInfoData revisionInfo,
          MatchedCode matchedCode)
        {
            return matchedCode.MatchType != CodeMatchTypeEnum.Included ? Enumerable.Empty<MatchedComment>() : ((IEnumerable<DecreeCommentByGuidData>)revisionInfo.CommentsByGuids).Where<DecreeCommentByGuidData>((Func<DecreeCommentByGuidData, bool>)(x => ((IEnumerable<Guid>)matchedCode.Code.CommentsGuids).Contains<Guid>(x.Guid))).Select<DecreeCommentByGuidData, MatchedComment>((Func<DecreeCommentByGuidData, MatchedComment>)(x => new MatchedComment()
            {
                SourceCode = matchedCode.SourceCode,
                Comment = new DecreeComment()
                {
                    CommentGuid = x.Guid,
                    Code = matchedCode.Code,
                    DisplayStyle = x.DisplayStyle,
                    Placing = x.Placing,
                    Text = x.GetText(),
                    TextHtml = x.GetTextHtml(),
                    Type = x.Type,
                    CustomData = (string)null,
                    CustomType = (string)null,
                    NkmiCode = (string)null
                }
            }));
        }

        /// <summary>
        /// Builds the КТРУ result. It merges the ОКПД2, НКМИ and name matches, sets the must-match
        /// flags and the under-decree state, and collects comments from three places, avoiding
        /// duplicates.
        /// </summary>
        private DecreeKtruCheckResult CheckKtruDecreeVersion(
          DecreeInfoData decreeInfo,
          DecreeRevisionInfoData revisionInfo,
          IReadOnlyList<SourceCode> okpdCodes,
          IReadOnlyList<SourceCode> nkmiCodes,
          bool ktruIsActual,
          string ktruName)
        {
            DecreeKtruCheckResult result = new DecreeKtruCheckResult()
            {
                To = revisionInfo.To,
                DecreeInfo = decreeInfo.Map(),
                RevisionInfo = revisionInfo.Map(),
                Retired = !ktruIsActual
            };
            // A retired КТРУ position returns at once, with no matches and no comments.
            if (result.Retired)
                return result;
            List<MatchedCode> appendMatches = new List<MatchedCode>();
            // The order of the three merges matters. ОКПД2 matches form the base list, and the
            // НКМИ and name passes mostly add their flags to the entries that are already there.
            List<MatchedCode> matchedCodeList1 = ПостановлениеCheckerCommonLogic.KtruAddMatches(appendMatches, ((IEnumerable<SourceCode>)okpdCodes).SelectMany<SourceCode, MatchedCode>((Func<SourceCode, IEnumerable<MatchedCode>>)(x => this.CheckCode(revisionInfo, x))), CodeMatchedBy.ByOkpd);
            List<MatchedCode> matchedCodeList2 = ПостановлениеCheckerCommonLogic.KtruAddMatches(matchedCodeList1, (IEnumerable<MatchedCode>)this.CheckNkmiCodes(revisionInfo, nkmiCodes), CodeMatchedBy.ByNkmi);
            List<MatchedCode> matchedCodeList3 = ПостановлениеCheckerCommonLogic.KtruAddMatches(matchedCodeList2, (IEnumerable<MatchedCode>)this.CheckKtruNames(revisionInfo, ktruName), CodeMatchedBy.ByKtruName);
            result.MatchedCodes = (IReadOnlyList<MatchedCode>)matchedCodeList3;
            List<MatchedComment> matchedCommentList = new List<MatchedComment>();
            foreach (MatchedCode matchedCode in result.MatchedCodes)
            {
                matchedCode.MustMatchedBy = ПостановлениеCheckerCommonLogic.GetKtruMustMatchBy(matchedCode);
                // HasFlag needs every required flag to be set. For example, if the required flags
                // are ByOkpd|ByNkmi and the match has only ByOkpd, the code is not under the
                // decree.
                matchedCode.UnderDecree = matchedCode.MatchedBy.HasFlag((Enum)matchedCode.MustMatchedBy);
                if (matchedCode.UnderDecree)
                {
                    result.UnderDecree = true;
                    // Comments bound to a code by Guid are added once, even when several matched
                    // codes list the same comment Guid.
                    IEnumerable<MatchedComment> collection = this.GetCommentsForCodeFromRevision(revisionInfo, matchedCode).Where<MatchedComment>((Func<MatchedComment, bool>)(x => matchedCommentList.All<MatchedComment>((Func<MatchedComment, bool>)(y => y.Comment.CommentGuid != x.Comment.CommentGuid))));
                    matchedCommentList.AddRange(collection);
                }
            }
            // Hierarchy-based comments are gathered for every ОКПД2 source code. Here duplicates
            // are judged by type and text, not by Guid.
            foreach (SourceCode by in (IEnumerable<SourceCode>)okpdCodes)
            {
                foreach (MatchedComment matchedComment in this.GetComments(revisionInfo, by, nkmiCodes, (IReadOnlyList<MatchedCode>)matchedCodeList3, true, ktruName))
                {
                    MatchedComment comment = matchedComment;
                    if (!matchedCommentList.Any<MatchedComment>((Func<MatchedComment, bool>)(x => x.Comment.Type == comment.Comment.Type && x.Comment.Text == comment.Comment.Text)))
                        matchedCommentList.Add(comment);
                }
            }
            // Reference comments are added only when no match came from the КТРУ's original code.
            // When there are no matches at all, All is true but FirstOrDefault gives null, and
            // GetRefOkpdComments then adds nothing.
            if (((IEnumerable<MatchedCode>)result.MatchedCodes).All<MatchedCode>((Func<MatchedCode, bool>)(c => c.SourceCode != null && !(c.SourceCode.Type == SourceCodeType.OriginalFromKtru))))
            {
                MatchedCode matchedCode = ((IEnumerable<MatchedCode>)result.MatchedCodes).FirstOrDefault<MatchedCode>((Func<MatchedCode, bool>)(c => !(c.SourceCode.Type == SourceCodeType.OriginalFromKtru)));
                matchedCommentList.AddRange((IEnumerable<MatchedComment>)this.GetRefOkpdComments(matchedCode, result.DecreeInfo, result));
            }
            result.MatchedComments = (IReadOnlyList<MatchedComment>)matchedCommentList;
            return result;
        }

        /// <summary>
        /// Builds the result for a single ОКПД2 code. A retired code is only flagged and is still
        /// checked, unlike the КТРУ path.
        /// </summary>
        private DecreeCheckResult CheckDecreeVersion(
          DecreeInfoData decreeInfo,
          DecreeRevisionInfoData revisionInfo,
          SourceCode code)
        {
            bool retired = code.Type == SourceCodeType.FromOkpd2 && ПостановлениеCheckerCommonLogic.IsRetired(code.Code);
            DecreeCheckResult result = new DecreeCheckResult()
            {
                To = revisionInfo.To,
                DecreeInfo = decreeInfo.Map(),
                RevisionInfo = revisionInfo.Map(),
                Retired = retired
            };
            IReadOnlyList<MatchedCode> matchedCodeList = this.CheckCode(revisionInfo, code);
            // Hierarchy comments are gathered before the match loop, so that Guid-bound comments
            // already listed are not added twice.
            List<MatchedComment> matchedCommentList = this.GetComments(revisionInfo, code, (IReadOnlyList<SourceCode>)null, matchedCodeList, false, (string)null);
            foreach (MatchedCode matchedCode in matchedCodeList)
            {
                matchedCode.MustMatchedBy = ПостановлениеCheckerCommonLogic.GetOkpdMustMatchBy(matchedCode);
                matchedCode.UnderDecree = matchedCode.MatchedBy.HasFlag((Enum)matchedCode.MustMatchedBy);
                if (matchedCode.UnderDecree)
                {
                    // When several matches are under the decree, the last one in the loop becomes
                    // the result's MatchedCode.
                    result.MatchedCode = matchedCode;
                    result.UnderDecree = true;
                    IEnumerable<MatchedComment> collection = ((IEnumerable<MatchedComment>)this.GetCommentsForCodeFromRevision(revisionInfo, matchedCode)).Where<MatchedComment>((Func<MatchedComment, bool>)(x => ((IEnumerable<MatchedComment>)matchedCommentList).All<MatchedComment>((Func<MatchedComment, bool>)(y => y.Comment.CommentGuid != x.Comment.CommentGuid))));
                    matchedCommentList.AddRange(collection);
                }
            }
            // The final list keeps only the first comment for each type and text pair, in the
            // original order.
            result.MatchedComments = (IReadOnlyList<MatchedComment>)matchedCommentList.GroupBy<MatchedComment, ValueTuple<DecreeCodeCommentType, string>>((Func<MatchedComment, ValueTuple<DecreeCodeCommentType, string>>)(x => new ValueTuple<DecreeCodeCommentType, string>(x.Comment.Type, x.Comment.Text))).Select<IGrouping<ValueTuple<DecreeCodeCommentType, string>, MatchedComment>, MatchedComment>((Func<IGrouping<ValueTuple<DecreeCodeCommentType, string>, MatchedComment>, MatchedComment>)(x => x.First<MatchedComment>())).ToArray<MatchedComment>();
            return result;
        }

        /// <summary>
        /// Creates one included НКМИ match for each included decree code that shares at least one
        /// НКМИ code with the КТРУ. These matches carry no source code.
        /// </summary>
        private IReadOnlyList<MatchedCode> CheckNkmiCodes(
          DecreeRevisionInfoData revisionInfo,
          IReadOnlyList<SourceCode> nkmiCodes)
        {
            List<MatchedCode> matchedCodeList = new List<MatchedCode>();
            foreach (DecreeCodeData includedCode in revisionInfo.IncludedCodes)
            {
                List<SourceCode> sourceCodeList = ПостановлениеCheckerCommonLogic.CheckNkmiCodes(includedCode, nkmiCodes);
                if (sourceCodeList != null)
                    matchedCodeList.Add(new MatchedCode()
                    {
                        Code = includedCode.Map(),
                        MatchType = CodeMatchTypeEnum.Included,
                        MatchedBy = CodeMatchedBy.ByNkmi,
                        NkmiCodes = (IReadOnlyList<SourceCode>)sourceCodeList
                    });
            }
            return (IReadOnlyList<MatchedCode>)matchedCodeList;
        }

        /// <summary>
        /// Creates one included name match for each decree code whose name patterns match the КТРУ
        /// name. It records the patterns that matched.
        /// </summary>
        private IReadOnlyList<MatchedCode> CheckKtruNames(
          DecreeRevisionInfoData revisionInfo,
          string ktruName)
        {
            List<MatchedCode> matchedCodeList = new List<MatchedCode>();
            foreach (DecreeCodeData includedCode in ((IEnumerable<DecreeCodeData>)revisionInfo.IncludedCodes).Where<DecreeCodeData>((Func<DecreeCodeData, bool>)(x => x.KtruNames.Count != 0)))
            {
                // A decree code that has name patterns cannot be checked without a name, so a
                // missing name throws instead of being treated as no match.
                if (ktruName == null && includedCode.KtruNames.Count != 0)
                    throw new ArgumentNullException(nameof(ktruName), "Name required if decree use it for match");
                Regex[] regexArray = ((IEnumerable<Regex>)includedCode.KtruNames).Where<Regex>((Func<Regex, bool>)(x => x.IsMatch(ktruName))).ToArray<Regex>();
                if (((IEnumerable<Regex>)regexArray).Count<Regex>() != 0)
                    matchedCodeList.Add(new MatchedCode()
                    {
                        Code = includedCode.Map(),
                        MatchType = CodeMatchTypeEnum.Included,
                        MatchedBy = CodeMatchedBy.ByKtruName,
                        KtruNames = (IReadOnlyList<Regex>)regexArray
                    });
            }
            return (IReadOnlyList<MatchedCode>)matchedCodeList;
        }

        /// <summary>
        /// Returns the supplied НКМИ source codes that equal one of the decree code's НКМИ strings.
        /// It returns null both when the decree code has none and when nothing matches, so callers
        /// only need a null check.
        /// </summary>
        private static List<SourceCode> CheckNkmiCodes(
          DecreeCodeData codeData,
          IReadOnlyList<SourceCode> nkmiCodes)
        {
            if (((IEnumerable<string>)codeData.NkmiCodes).Count<string>() == 0)
                return (List<SourceCode>)null;
            List<SourceCode> list = ((IEnumerable<SourceCode>)nkmiCodes).Where<SourceCode>((Func<SourceCode, bool>)(x => ((IEnumerable<string>)codeData.NkmiCodes).Any<string>((Func<string, bool>)(y => y == x.Code)))).ToList<SourceCode>();
            return !((IEnumerable<SourceCode>)list).Any<SourceCode>() ? (List<SourceCode>)null : list;
        }

        /// <summary>
        /// Matches one source code against a revision. Exclusions win: if any code in the hierarchy
        /// is an excluded code, only the excluded matches are returned and included codes are not
        /// checked.
        /// </summary>
        private IReadOnlyList<MatchedCode> CheckCode(
          DecreeRevisionInfoData revisionInfo,
          SourceCode okpdCode)
        {
            HashSet<string> иерархияКодов = ПостановлениеCheckerCommonLogic.GetИерархияОтЛистьевогоККорневомуКоду(revisionInfo.Okpd2DictionaryType, okpdCode.Code);
            List<DecreeExcludedCodeData> exDataCodes;
            HashSet<string> strings;
            (List<DecreeExcludedCodeData>, HashSet<string>) excludedCached;
            // On a cache miss the lists are built from the revision and stored with TryAdd. In a
            // race the first stored entry is kept, and the thread that lost uses its own equal
            // copy.
            if (ПостановлениеCheckerCommonLogic.excludedCodesDataDictionary.ContainsKey(revisionInfo) && ПостановлениеCheckerCommonLogic.excludedCodesDataDictionary.TryGetValue(revisionInfo, out excludedCached))
            {
                exDataCodes = excludedCached.Item1;
                strings = excludedCached.Item2;
            }
            else
            {
                exDataCodes = revisionInfo.IncludedCodes.SelectMany<DecreeCodeData, DecreeExcludedCodeData>((Func<DecreeCodeData, IEnumerable<DecreeExcludedCodeData>>)(x => x.ExcludedCodes)).ToList<DecreeExcludedCodeData>();
                strings = new HashSet<string>(exDataCodes.Select<DecreeExcludedCodeData, string>((Func<DecreeExcludedCodeData, string>)(s => s.Code)));
                ПостановлениеCheckerCommonLogic.excludedCodesDataDictionary.TryAdd(revisionInfo, (exDataCodes, strings));
            }
            // The hierarchy set is walked in its enumeration order, and the first excluded code
            // found decides the result. All excluded entries with that exact code string are
            // returned, even if they belong to different included codes.
            foreach (string code in иерархияКодов)
            {
                if (strings.Contains(code))
                    return (IReadOnlyList<MatchedCode>)exDataCodes.Where<DecreeExcludedCodeData>((Func<DecreeExcludedCodeData, bool>)(x => string.Equals(code, x.Code))).ToList<DecreeExcludedCodeData>().Select<DecreeExcludedCodeData, MatchedCode>((Func<DecreeExcludedCodeData, MatchedCode>)(x => new MatchedCode()
                    {
                        ExcludedCode = x.Map(),
                        SourceCode = okpdCode,
                        MatchType = CodeMatchTypeEnum.Excluded,
                        MatchedBy = CodeMatchedBy.ByOkpd
                    })).ToList<MatchedCode>();
            }
            List<DecreeCodeData> includedCodesData;
            HashSet<string> includedCodes;
            (List<DecreeCodeData>, HashSet<string>) includedCached;
            if (ПостановлениеCheckerCommonLogic.includedCodesDataDictionary.ContainsKey(revisionInfo) && ПостановлениеCheckerCommonLogic.includedCodesDataDictionary.TryGetValue(revisionInfo, out includedCached))
            {
                includedCodesData = includedCached.Item1;
                includedCodes = includedCached.Item2;
            }
            else
            {
                includedCodesData = ((IEnumerable<DecreeCodeData>)revisionInfo.IncludedCodes).ToList<DecreeCodeData>();
                includedCodes = new HashSet<string>(includedCodesData.Select<DecreeCodeData, string>((Func<DecreeCodeData, string>)(s => s.Code)));
                ПостановлениеCheckerCommonLogic.includedCodesDataDictionary.TryAdd(revisionInfo, (includedCodesData, includedCodes));
            }
            // Several levels of the hierarchy can be included at once, for example both a group
            // and its subgroup, and each produces its own match.
            string[] foundedCodesInHierarchy = ((IEnumerable<string>)иерархияКодов).Where<string>((Func<string, bool>)(x => includedCodes.Contains(x))).ToArray<string>();
            return ((IEnumerable<string>)foundedCodesInHierarchy).Count<string>() != 0 ? includedCodesData.Where<DecreeCodeData>((Func<DecreeCodeData, bool>)(x => ((IEnumerable<string>)foundedCodesInHierarchy).Contains<string>(x.Code))).ToList<DecreeCodeData>().Select<DecreeCodeData, MatchedCode>((Func<DecreeCodeData, MatchedCode>)(x => new MatchedCode()
            {
                Code = x.Map(),
                SourceCode = okpdCode,
                ExcludedCodesBySourceCode = x.ExcludedCodes.Where<DecreeExcludedCodeData>((Func<DecreeExcludedCodeData, bool>)(y => ПостановлениеCheckerCommonLogic.GetИерархияОтЛистьевогоККорневомуКоду(revisionInfo.Okpd2DictionaryType, y.Code).Contains(okpdCode.Code))).Select<DecreeExcludedCodeData, ExcludedDecreeCode>((Func<DecreeExcludedCodeData, ExcludedDecreeCode>)(y => new ExcludedDecreeCode()
                {
                    Code = y.Code,
                    Name = y.Name
                })).ToList<ExcludedDecreeCode>(),
                MatchType = CodeMatchTypeEnum.Included,
                MatchedBy = CodeMatchedBy.ByOkpd
            })).ToList<MatchedCode>() : (IReadOnlyList<MatchedCode>)Array.Empty<MatchedCode>();
        }

        /// <summary>
        /// Returns the code's hierarchy from the chosen dictionary, plus its child when it has
        /// exactly one, as a set in reversed insertion order. The set is cached per dictionary and
        /// code, so callers must not change the returned set.
        /// </summary>
        public static HashSet<string> GetИерархияОтЛистьевогоККорневомуКоду(
          Okpd2DictionaryType dictType,
          string code)
        {
            IПростойСправочник справочник = ПостановлениеCheckerCommonLogic.GetСправочник(dictType);
            HashSet<string> exTree;
            if (ПостановлениеCheckerCommonLogic.иерархииDictionary.ContainsKey((справочник, code)) && ПостановлениеCheckerCommonLogic.иерархииDictionary.TryGetValue((справочник, code), out exTree))
                return exTree;
            HashSet<string> иерархияКодов = new HashSet<string>((IEnumerable<string>)справочник.GetИерархия(code));
            ПостановлениеCheckerCommonLogic.AddSingletonChildCode(code, справочник, иерархияКодов);
            HashSet<string> inverted = new HashSet<string>(((IEnumerable<string>)иерархияКодов).Reverse<string>());
            ПостановлениеCheckerCommonLogic.иерархииDictionary.TryAdd((справочник, code), inverted);
            return inverted;
        }

        /// <summary>
        /// When a code has exactly one child, that child is added to the hierarchy. A decree that
        /// lists the child then also matches its parent code. With zero or two or more children
        /// nothing is added.
        /// </summary>
        private static void AddSingletonChildCode(
          string code,
          IПростойСправочник справочник,
          HashSet<string> иерархияКодов)
        {
            List<string> childs = справочник.GetChilds(code);
            if (childs.Count != 1)
                return;
            string кодРебенка = childs.First<string>();
            иерархияКодов.Add(кодРебенка);
        }

        /// <summary>
        /// Builds a note naming the ОКПД2 codes from the КТРУ's reference information that the
        /// check used. It returns an empty list when no reference match is given.
        /// </summary>
        private List<MatchedComment> GetRefOkpdComments(
          MatchedCode refOkpd,
          DecreeInfo decree,
          DecreeKtruCheckResult checkResult)
        {
            List<MatchedComment> source = new List<MatchedComment>();
            if (refOkpd == null)
                return source;
            // Only classifier-sourced matches are named, without duplicates. Two or more codes
            // give the plural wording, one gives the singular, and none falls back to the
            // reference match's own code.
            List<string> list = ((IEnumerable<MatchedCode>)checkResult.MatchedCodes).Where<MatchedCode>((Func<MatchedCode, bool>)(x => x.SourceCode.Type == SourceCodeType.FromClassifier)).Select<MatchedCode, string>((Func<MatchedCode, string>)(s => s.SourceCode.Code)).Distinct<string>().ToList<string>();
            if (list.Count > 1)
            {
                string str = "Проверка выполнена по кодам ОКПД2 (" + string.Join(", ", (IEnumerable<string>)list) + ") из Справочной информации в карточке КТРУ";
                source.Add(new MatchedComment()
                {
                    Comment = new DecreeComment()
                    {
                        Code = new DecreeCode()
                        {
                            Code = refOkpd.SourceCode.Code
                        },
                        Text = str,
                        TextHtml = str
                    },
                    SourceCode = refOkpd.SourceCode
                });
            }
            else if (list.Count == 1)
            {
                string str = "Проверка выполнена по коду ОКПД2 (" + ((IEnumerable<string>)list).First<string>() + ") из Справочной информации в карточке КТРУ";
                source.Add(new MatchedComment()
                {
                    Comment = new DecreeComment()
                    {
                        Code = new DecreeCode()
                        {
                            Code = refOkpd.SourceCode.Code
                        },
                        Text = str,
                        TextHtml = str
                    },
                    SourceCode = refOkpd.SourceCode
                });
            }
            else
            {
                string str = "Проверка выполнена по коду ОКПД2 (" + refOkpd.SourceCode.Code + ") из Справочной информации в карточке КТРУ";
                source.Add(new MatchedComment()
                {
                    Comment = new DecreeComment()
                    {
                        Code = new DecreeCode()
                        {
                            Code = refOkpd.SourceCode.Code
                        },
                        Text = str,
                        TextHtml = str
                    },
                    SourceCode = refOkpd.SourceCode
                });
            }

            // For the decree with conditional code _3500ОИ, a fixed advisory text about advantages
            // for organizations of disabled people is added as well, with a linked HTML form.
            if (decree.УсловныйКод == КодПостановления._3500ОИ)
            {
                source.Add(new MatchedComment()
                {
                    Comment = new DecreeComment()
                    {
                        Code = new DecreeCode()
                        {
                            Code = refOkpd.SourceCode.Code
                        },
                        Text = "Согласно письму Минфина России от 13.07.2023 № 24-03-08/65656 если в закупке используется позиция КТРУ, в справочной информации которой содержится указание на код ОКПД 2, включенный в Перечень расп. № 3500-р, заказчик устанавливает и предоставляет предусмотренное статьей 29 Закона № 44-ФЗ преимущество участникам закупок, являющимся организациями инвалидов.",
                        TextHtml = "Согласно <a href=\"https://minfin.gov.ru/ru/perfomance/contracts/news?id_57=302859-pismo_minfina_rossii_ot_13.07.2023__24-03-0865656_o_predostavlenii_preimushchestv_organizatsiyam_invalidov_pri_osushchestvlenii_zakupok_s_ispolzovaniem_pozitsii_kataloga_tovarov_rabot_uslug_dlya_obespecheniya_gosudarstvennykh_i_munitsipalnykh_nuzhd\" target=\"_blank\"> письму Минфина России от 13.07.2023 № 24-03-08/65656 </a> если в закупке используется позиция КТРУ, в справочной информации которой содержится указание на код ОКПД 2, включенный в Перечень расп. № 3500-р, заказчик устанавливает и предоставляет предусмотренное статьей 29 Закона № 44-ФЗ преимущество участникам закупок, являющимся организациями инвалидов."
                    },
                    SourceCode = refOkpd.SourceCode
                });
            }

            return source;
        }

        /// <summary>
        /// Collects hierarchy-based comments for one source code. Custom comments go to the
        /// processors, and the other comments are matched through the code's hierarchy and, where
        /// given, НКМИ codes.
        /// </summary>
        private List<MatchedComment> GetComments(
          DecreeRevisionInfoData rev,
          SourceCode okpdCode,
          IReadOnlyList<SourceCode> nkmiCodes,
          IReadOnlyList<MatchedCode> mergedCodes,
          bool isKtru,
          string ktruName)
        {
            HashSet<string> иерархияКодов = ПостановлениеCheckerCommonLogic.GetИерархияОтЛистьевогоККорневомуКоду(rev.Okpd2DictionaryType, okpdCode.Code);
            List<MatchedComment> matchedComments = new List<MatchedComment>();
            // Custom comments are left out of regular matching. They are handled only when
            // processors exist, so without processors they are dropped.
            IEnumerable<DecreeCommentData> items = ((IEnumerable<DecreeCommentData>)rev.AllComments).Where<DecreeCommentData>((Func<DecreeCommentData, bool>)(x => x.Type != DecreeCodeCommentType.Custom));
            if (this.customCommentsProcessors != null && this.customCommentsProcessors.Count > 0)
            {
                List<DecreeCommentData> list = ((IEnumerable<DecreeCommentData>)rev.AllComments).Where<DecreeCommentData>((Func<DecreeCommentData, bool>)(x => x.Type == DecreeCodeCommentType.Custom)).ToList<DecreeCommentData>();
                foreach (ICustomCommentsProcessor customCommentsProcessor in (IEnumerable<ICustomCommentsProcessor>)this.customCommentsProcessors)
                {
                    List<MatchedComment> collection = customCommentsProcessor.Match(list, rev, okpdCode, nkmiCodes, mergedCodes, isKtru);
                    matchedComments.AddRange((IEnumerable<MatchedComment>)collection);
                }
            }
            foreach (DecreeCommentData comment in items)
            {
                DecreeCode decreeCode = ПостановлениеCheckerCommonLogic.MatchCommentCode(иерархияКодов, comment);
                // Whether the comment applies depends on its type; see IsCommentMatched.
                if (this.IsCommentMatched(decreeCode, comment))
                {
                    DecreeCode matchedCode = comment.Codes.FirstOrDefault<DecreeCode>((Func<DecreeCode, bool>)(x => x.Code == decreeCode?.Code));
                    // The НКМИ filter applies only when the comment lists НКМИ codes and the
                    // caller passed an НКМИ list, which the single ОКПД2 path never does. The
                    // first shared НКМИ code is passed on to Map.
                    bool checkNkmi = comment.NkmiCodes?.Count > 0 && nkmiCodes != null;
                    string str = (string)null;
                    if (checkNkmi)
                        str = comment.NkmiCodes.FirstOrDefault<string>((Func<string, bool>)(x => ((IEnumerable<SourceCode>)nkmiCodes).Any<SourceCode>((Func<SourceCode, bool>)(y => y.Code == x))));
                    // Without the filter the comment is always added. With it, the comment is
                    // added only when some НКМИ code matched.
                    if (checkNkmi && str != null || !checkNkmi)
                        matchedComments.Add(new MatchedComment()
                        {
                            Comment = comment.Map(matchedCode, str),
                            SourceCode = okpdCode
                        });
                }
            }
            // The note for matching only by ОКПД2 is added when every merged match has exactly
            // ByOkpd and no other flag. An empty match list also passes this test.
            if (((IEnumerable<MatchedCode>)mergedCodes).All<MatchedCode>((Func<MatchedCode, bool>)(a => a.MatchedBy == CodeMatchedBy.ByOkpd)) && rev.AdditionalComments != null)
                matchedComments.Add(new MatchedComment()
                {
                    Comment = new DecreeComment()
                    {
                        Code = new DecreeCode() { Code = okpdCode.Code },
                        Text = rev.AdditionalComments?.MatchedOnlyOkpdComment,
                        TextHtml = rev.AdditionalComments?.MatchedOnlyOkpdComment
                    },
                    SourceCode = okpdCode
                });
            return matchedComments;
        }

        /// <summary>
        /// Comments of type Excluded apply when no comment code matched the hierarchy. Every other
        /// type applies only when a code matched.
        /// </summary>
        private bool IsCommentMatched(DecreeCode? matchedCode, DecreeCommentData comment)
        {
            if (comment.Type == DecreeCodeCommentType.Excluded)
                return matchedCode == null;
            return matchedCode != null;
        }

        /// <summary>
        /// Maps the revision's dictionary type to one of three shared classifier instances and
        /// throws for any other value.
        /// </summary>
        public static IПростойСправочник GetСправочник(
          Okpd2DictionaryType okpd2DictionaryType)
        {
            switch (okpd2DictionaryType)
            {
                case Okpd2DictionaryType.ОКПД:
                    return КлассификаторStandard.ОКПД;

                case Okpd2DictionaryType.ОКПД2_КПЕС2008:
                    return КлассификаторStandard.ОКПД2_КПЕС2008;

                case Okpd2DictionaryType.ОКПД2_КПЕС2008_WithRetired:
                    return КлассификаторStandard.ОКПД2_КПЕС2008_WithRetired;

                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// The parent test always uses the ОКПД2_КПЕС2008 dictionary, whatever dictionary type the
        /// revision uses.
        /// </summary>
        private bool IsChildOf(string targetCode, string possibleParentCode) => КлассификаторStandard.ОКПД2_КПЕС2008.IsChildOf(targetCode, possibleParentCode, false);
    }
}
