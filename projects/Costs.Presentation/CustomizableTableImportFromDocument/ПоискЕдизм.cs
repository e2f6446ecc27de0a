/*
 * Matches free text for a unit of measure against a fixed list of unit view models. The
 * constructor pairs each unit with the fullest classifier entry for its code, sorts the units by
 * Okei, and indexes abbreviations shared by several codes. A lookup splits the text into tokens
 * and tries them left to right. When every match for a token agrees on one shared abbreviation, a
 * unit from a priority code list wins and a warning names the other candidates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.ReadonlyСправочники;
using Costs.Presentation.Controls.ИдизмLookupRepos;

namespace Costs.Presentation.CustomizableTableImportFromDocument
{
  public class ПоискЕдизм
  {
    /// <summary>
    /// Sorted by Okei with the default string comparer, so units without a code come first, and the
    /// FirstOrDefault fallbacks prefer the lowest code.
    /// </summary>
    private readonly List<ЕдизмInfo> _едизмInfoList;
    private readonly ЕдизмСОдинаковымиСокращениямиHelper _едизмСОдинаковымиСокращениямиHelper;
    
    public ПоискЕдизм(List<ЕдиницаИзмеренияVm> едизмElements, IReadOnlyList<ClassifikatorsRuOkeiЕдизм> classifikatorsRuOkeiЕдизмList)
    {
      // A null list counts as empty, and blank codes are dropped. For a repeated code, the entry
      // with the most filled fields wins; on a tie the earlier entry is kept, because
      // OrderByDescending is stable.
      var новыйСправочникПоКоду = (classifikatorsRuOkeiЕдизмList ?? new List<ClassifikatorsRuOkeiЕдизм>())
        .Where(c => !string.IsNullOrWhiteSpace(c.Код))
        .GroupBy(c => c.Код)
        .ToDictionary(c => c.Key, c => c.OrderByDescending(Заполненность).First());

      _едизмInfoList = 
        едизмElements
          .Select(c=>
          {
            // A unit with no Okei, or with a code absent from the classifier, gets a null
            // classifier entry.
            var classifikatorsRuOkeiЕдизм = c.Okei != null && новыйСправочникПоКоду.TryGetValue(c.Okei, out var x) ? x : null;
            return new ЕдизмInfo(c, classifikatorsRuOkeiЕдизм);
          })
          .OrderBy(c => c.ЕдиницаИзмеренияVm.Okei)
          .ToList();

      _едизмСОдинаковымиСокращениямиHelper = new ЕдизмСОдинаковымиСокращениямиHelper(_едизмInfoList);
    }

    public ЕдиницаИзмеренияResult НайтиНаиболееПодходящее(string значениеЕдизм, string едизмSeparators = null)
    {
      // The separators string is itself split on spaces, so "; ," gives [";", ","]; a null or
      // blank string gives none, and the whole value is matched unsplit.
      var separators = Split(едизмSeparators, new[] { " " });

      // Select is lazy, so tokens after the first one that finds a unit are never matched; if no
      // token finds one, the result is empty.
      return separators.Length > 0
        ? Split(значениеЕдизм, separators)
          .Select(НайтиНаиболееПодходящее)
          .FirstOrDefault(c => c?.ЕдиницаИзмеренияVm != null) ?? new ЕдиницаИзмеренияResult()
        : НайтиНаиболееПодходящее(значениеЕдизм);
    }

    public ЕдиницаИзмеренияVm GetЕдиницаИзмеренияVm(string okei)
    {
      // Exact, case-sensitive Okei match; returns null when no unit has that code.
      return _едизмInfoList.FirstOrDefault(c => c.ЕдиницаИзмеренияVm?.Okei == okei)?.ЕдиницаИзмеренияVm;
    }

    private ЕдиницаИзмеренияResult НайтиНаиболееПодходящее(string значениеЕдизм)
    {
      if (string.IsNullOrEmpty(значениеЕдизм))
        return new ЕдиницаИзмеренияResult();

      const int threshold = 100;
      var наиболееПодходящиеEдизмInfo = _едизмInfoList
        .Where(c => c.НаиболееПодходящееДля(значениеЕдизм, threshold))
        .ToList();

      // Every candidate that passed the check is handed over, not just one, so the helper can
      // detect ambiguous abbreviations.
      return наиболееПодходящиеEдизмInfo.Count > 0
        ? _едизмСОдинаковымиСокращениямиHelper.ToResult(наиболееПодходящиеEдизмInfo, значениеЕдизм)
        : new ЕдиницаИзмеренияResult();
    }

    private string[] Split(string value, string[] separators)
    {
      // A null value counts as empty, and each piece is trimmed.
      return (value ?? string.Empty)
        .Trim()
        .Split(separators, StringSplitOptions.RemoveEmptyEntries)
        .Where(c => !string.IsNullOrWhiteSpace(c) && !string.IsNullOrEmpty(c))
        .Select(c => c.Trim())
        .ToArray();
    }

    /// <summary>
    /// Counts the non-blank descriptive fields, from 0 to 5; for example, an entry with only a name
    /// and a national symbol scores 2.
    /// </summary>
    private static int Заполненность(ClassifikatorsRuOkeiЕдизм item) => new[]
    {
      item?.НазваниеЕдиницыИзмерения,
      item?.НациональноеУсловноеОбозначение,
      item?.МеждународноеУсловноеОбозначение,
      item?.НациональноеКодовоеОбозначение,
      item?.МеждународноеКодовоеОбозначение
    }.Count(c => !string.IsNullOrWhiteSpace(c));
  }

  /// <summary>
  /// The parameterless form means no unit was found.
  /// </summary>
  public class ЕдиницаИзмеренияResult
  {
    public ЕдиницаИзмеренияVm ЕдиницаИзмеренияVm { get; }
    public string ВозможенНеправильныйВыборЕдизмWarning { get; }

    public ЕдиницаИзмеренияResult() { }

    public ЕдиницаИзмеренияResult(ЕдиницаИзмеренияVm единицаИзмеренияVm, string возможенНеправильныйВыборЕдизмWarning = null)
    {
      ЕдиницаИзмеренияVm = единицаИзмеренияVm;
      ВозможенНеправильныйВыборЕдизмWarning = возможенНеправильныйВыборЕдизмWarning;
    }
  }

  public class ЕдизмСОдинаковымиСокращениямиHelper
  {
    /// <summary>
    /// Only membership counts: among several listed codes in a group, the one earliest in the group
    /// wins, which is the lowest Okei, not the earliest here.
    /// </summary>
    private List<string> _приоритетныйЕдизмOkeiList;
    /// <summary>
    /// Groups keep one unit per Okei. A key needs more than one entry, all with codes, but two
    /// entries sharing one code can still leave a single unit.
    /// </summary>
    private Dictionary<string, List<ЕдизмInfo>> _всеЕдизмСОдинаковымиСокращениямиDictionary;

    public ЕдизмСОдинаковымиСокращениямиHelper(List<ЕдизмInfo> едизмInfoList)
    {
      _приоритетныйЕдизмOkeiList = new List<string> { "642", "004", "170", "260", "163", "003", "111", "2355" };
      _всеЕдизмСОдинаковымиСокращениямиDictionary = 
        едизмInfoList
          .SelectMany(c => c.СокращенияHashSet.Select(сокращение => new { Сокращение = сокращение, ЕдизмInfo = c }))
          .GroupBy(c => c.Сокращение)
          .Where(c => c.Count() > 1 && c.All(x => x.ЕдизмInfo.ЕдиницаИзмеренияVm.Okei != null))
          .ToDictionary(c => c.Key, c => c.Select(x=>x.ЕдизмInfo).GroupBy(x=>x.ЕдиницаИзмеренияVm.Okei).Select(x=>x.First()).ToList());
    }

    public ЕдиницаИзмеренияResult ToResult(List<ЕдизмInfo> наиболееПодходящиеEдизмInfo, string значениеЕдизм)
    {
      // The priority logic runs only when the matches agree on exactly one non-blank abbreviation.
      var сокращения = наиболееПодходящиеEдизмInfo.Select(c => c.НаиболееПодходящееСокращение)
        .Where(c => !string.IsNullOrWhiteSpace(c)).Distinct().ToArray();

      string сокращение = (сокращения.Length == 1) ? сокращения[0] : null;
      List<ЕдизмInfo> нужнаяГруппаЕдизм;
      if (string.IsNullOrWhiteSpace(сокращение) || !_всеЕдизмСОдинаковымиСокращениямиDictionary.TryGetValue(сокращение, out нужнаяГруппаЕдизм))
        return new ЕдиницаИзмеренияResult(наиболееПодходящиеEдизмInfo.FirstOrDefault()?.ЕдиницаИзмеренияVm);

      // Narrows the shared-abbreviation group to units that actually matched this text.
      нужнаяГруппаЕдизм = нужнаяГруппаЕдизм.Where(c => наиболееПодходящиеEдизмInfo.Contains(c)).ToList();
      
      if (нужнаяГруппаЕдизм.Count > 0)
      {
        var приоритетныйЕдизм = нужнаяГруппаЕдизм.FirstOrDefault(c => _приоритетныйЕдизмOkeiList.Contains(c.ЕдиницаИзмеренияVm.Okei));
        if (приоритетныйЕдизм != null)
        {
          var warning = ToЕдизмWarning(приоритетныйЕдизм.ЕдиницаИзмеренияVm, нужнаяГруппаЕдизм.Select(c => c.ЕдиницаИзмеренияVm).ToList(), значениеЕдизм);
          return new ЕдиницаИзмеренияResult(приоритетныйЕдизм.ЕдиницаИзмеренияVm, warning);
        }
        return new ЕдиницаИзмеренияResult(наиболееПодходящиеEдизмInfo.FirstOrDefault()?.ЕдиницаИзмеренияVm);
      }
      return new ЕдиницаИзмеренияResult(наиболееПодходящиеEдизмInfo.FirstOrDefault()?.ЕдиницаИзмеренияVm);
    }

    private string ToЕдизмWarning(ЕдиницаИзмеренияVm приоритетныйЕдизм, List<ЕдиницаИзмеренияVm> нужнаяГруппаEдизмСОдинаковымиСокращениями, string значениеЕдизм)
    {
      // Works on a copy so the caller's group list is not changed.
      var остальныеЕдизмСОдинаковымиСокращениями = нужнаяГруппаEдизмСОдинаковымиСокращениями.ToList();
      остальныеЕдизмСОдинаковымиСокращениями.Remove(приоритетныйЕдизм);

      // If the priority unit was the only candidate, no warning is produced.
      if (остальныеЕдизмСОдинаковымиСокращениями.Count > 0)
      {
        var названияОстальныхЕдизм = string.Join(", ", остальныеЕдизмСОдинаковымиСокращениями.Select(c =>   $"'{c.Наименование}' [код: {c.Okei}]"));
        return $"Для '{значениеЕдизм}' была выбрана приоритетная единица измерения - " +
               $"'{приоритетныйЕдизм.Наименование}', возможно, вы имели ввиду другую: {названияОстальныхЕдизм}";
      }
      return null;
    }
  }
}
