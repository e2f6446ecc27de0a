/*
 * Turns loosely typed values into decimals, dates, integers, strings and booleans, reporting each
 * outcome as a ConvertResult instead of throwing. Every Nullable variant first treats null, empty
 * or whitespace input as a successful null and otherwise hands over to its non-nullable
 * counterpart, and the Date variants run the DateTime conversion and then drop the time part.
 * Booleans go through a shared BoolParser that scores the text against the word lists in
 * BoolParserGallery. Each failure carries masterError when one is given, or else a type-specific
 * default message, and keeps the raw input alongside.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Globalization;

using JetBrains.Annotations;

using Mirivex.Clr;

namespace Costs.Tools.CustomizableImportFromExcel
{
  public static class ConvertHelper
  {
    [NotNull]
    public static string ObjectToString([CanBeNull] object obj)
    {
      // string.Format renders null as an empty string, so this never returns null and callers can
      // test or trim the result directly.
      return string.Format("{0}", obj);
    }

    public static bool IsNull(object obj)
    {
      // Anything whose text is empty or whitespace counts as null, e.g. a string of spaces or an
      // object whose ToString gives nothing.
      return obj == null || string.IsNullOrWhiteSpace(ObjectToString(obj));
    }

    #region numeric

    public static ConvertResult ConvertToNullableDecimal(object obj, IFormatProvider formatProvider, string masterError = null)
    {
      if (IsNull(obj))
        return ConvertResult.Success(null, obj);
      else
        return ConvertToDecimal(obj, formatProvider, masterError);
    }

    public static ConvertResult ConvertToDecimal(object obj, IFormatProvider formatProvider, string masterError = null)
    {
      try
      {
        // Convert.ToDecimal returns 0 for a null argument, so only the Nullable variant maps
        // missing input to null; strings are parsed with formatProvider's separators, so "1,5"
        // becomes 1.5 only under a provider whose decimal separator is a comma.
        return ConvertResult.Success(Convert.ToDecimal(obj, formatProvider), obj);
      }
      catch (OverflowException)
      {
        // Reached for numbers outside the Decimal range, such as a double of 1e30.
        return ConvertResult.Fail(obj, masterError ?? "Значение слишком мало/велико для Decimal");
      }
      catch
      {
      }

      // Any other exception, such as unparsable text or a type with no decimal conversion, ends
      // here.
      return ConvertResult.Fail(obj, masterError ?? "Не удалось привести к типу Decimal");
    }

    #endregion

    #region datetime: exact patterns

    public static ConvertResult ConvertToNullableDateTimeExact(object obj, string format, IFormatProvider formatProvider, string masterError = null)
    {
      if (IsNull(obj))
        return ConvertResult.Success(null, obj);
      else
        return ConvertToDateTimeExact(obj, format, formatProvider, masterError);
    }

    public static ConvertResult ConvertToDateTimeExact(object obj, string format, IFormatProvider formatProvider, string masterError = null)
    {
      // A value that is already a DateTime is accepted as is, whatever the format.
      if (obj is DateTime)
        return ConvertResult.Success((DateTime)obj, obj);

      // DateTimeStyles.None forbids surrounding whitespace, and the text must match format
      // exactly: with "dd.MM.yyyy", a day or month written as one digit fails.
      if (DateTime.TryParseExact(ObjectToString(obj), format, formatProvider, DateTimeStyles.None, out var valueDate))
        return ConvertResult.Success(valueDate, obj);

      return ConvertResult.Fail(obj, masterError ?? "Не удалось привести к типу DateTime");
    }

    public static ConvertResult ConvertToDateExact(object obj, string format, IFormatProvider formatProvider, string masterError = null)
    {
      var result = ConvertToDateTimeExact(obj, format, formatProvider, masterError);
      if (!result.Converted)
        return result;

      // The cast holds because a successful result from the exact conversion always holds a
      // DateTime; RawObject is carried over unchanged.
      return ConvertResult.Success(((DateTime)result.ConvertedObject).Date, result.RawObject);
    }

    public static ConvertResult ConvertToNullableDateExact(object obj, string format, IFormatProvider formatProvider, string masterError = null)
    {
      var result = ConvertToNullableDateTimeExact(obj, format, formatProvider, masterError);
      // The null check stops a successful empty-input result from reaching the DateTime cast.
      if (!result.Converted || result.ConvertedObject == null)
        return result;

      return ConvertResult.Success(((DateTime)result.ConvertedObject).Date, result.RawObject);
    }

    #endregion

    #region datetime: guess patterns

    public static ConvertResult ConvertToNullableDateMainPatterns(object obj, IFormatProvider formatProvider, string masterError = null)
    {
      var result = ConvertToNullableDateTimeMainPatterns(obj, formatProvider, masterError);
      // Same guard as the exact variant: a successful null is returned untouched.
      if (!result.Converted || result.ConvertedObject == null)
        return result;

      return ConvertResult.Success(((DateTime)result.ConvertedObject).Date, result.RawObject);
    }

    public static ConvertResult ConvertToDateMainPatterns(object obj, IFormatProvider formatProvider, string masterError = null)
    {
      var result = ConvertToDateTimeMainPatterns(obj, formatProvider, masterError);
      if (!result.Converted)
        return result;

      return ConvertResult.Success(((DateTime)result.ConvertedObject).Date, result.RawObject);
    }

    public static ConvertResult ConvertToNullableDateTimeMainPatterns(object obj, IFormatProvider formatProvider, string masterError = null)
    {
      if (IsNull(obj))
        return ConvertResult.Success(null, obj);
      else
        return ConvertToDateTimeMainPatterns(obj, formatProvider, masterError);
    }

    //https://stackoverflow.com/questions/5126753/whats-the-purpose-of-tryparseexacts-function-of-struct-system-datetime-in-c-sha
    public static ConvertResult ConvertToDateTimeMainPatterns(object obj, IFormatProvider formatProvider, string masterError = null)
    {
      if (obj is DateTime)
        return ConvertResult.Success((DateTime)obj, obj);

      // If the provider supplies no DateTimeFormatInfo, no pattern is tried and the call fails.
      if (formatProvider.GetFormat(typeof(DateTimeFormatInfo)) is DateTimeFormatInfo dfi)
      {
        var formats = GetDateTimeMainPatterns(dfi);

        // TryParseExact with an array succeeds when the text matches any one of the culture's
        // patterns from GetDateTimeMainPatterns.
        if (DateTime.TryParseExact(ObjectToString(obj), formats, formatProvider, DateTimeStyles.None, out var valueDate))
          return ConvertResult.Success(valueDate, obj);
      }

      return ConvertResult.Fail(obj, masterError ?? "Не удалось привести к типу DateTime");
    }

    /// <summary>
    /// Lists thirteen patterns from the given culture: each date pattern alone, each pairing of
    /// short or long date with short or long time joined by a space, each time pattern alone,
    /// year-month, month-day, and the RFC1123, sortable and universal sortable forms.
    /// </summary>
    public static string[] GetDateTimeMainPatterns(DateTimeFormatInfo dfi)
    {
      return new[]
             {
               dfi.ShortDatePattern,
               dfi.LongDatePattern,
               $"{dfi.ShortDatePattern} {dfi.ShortTimePattern}",
               $"{dfi.ShortDatePattern} {dfi.LongTimePattern}",
               $"{dfi.LongDatePattern} {dfi.ShortTimePattern}",
               $"{dfi.LongDatePattern} {dfi.LongTimePattern}",
               dfi.LongTimePattern,
               dfi.ShortTimePattern,
               dfi.YearMonthPattern,
               dfi.MonthDayPattern,
               dfi.RFC1123Pattern,
               dfi.SortableDateTimePattern,
               dfi.UniversalSortableDateTimePattern
             };
    }

    #endregion

    #region integer

    public static ConvertResult ConvertToNullableInt32(object obj, string masterError = null)
    {
      if (IsNull(obj))
        return ConvertResult.Success(null, obj);
      else
        return ConvertToInt32(obj, masterError);
    }

    public static ConvertResult ConvertToNullableInt64(object obj, string masterError = null)
    {
      if (IsNull(obj))
        return ConvertResult.Success(null, obj);
      else
        return ConvertToInt64(obj, masterError);
    }

    public static ConvertResult ConvertToInt32(object obj, string masterError = null)
    {
      try
      {
        // Convert.ToInt32 returns 0 for null and rounds fractional numbers to the nearest even
        // integer at halves, so a double 2.5 gives 2 and 3.5 gives 4.
        return ConvertResult.Success(Convert.ToInt32(obj), obj);
      }
      catch (OverflowException)
      {
        // Overflow fails at once, without trying the text fallback below.
        return ConvertResult.Fail(obj, masterError ?? "Значение слишком мало/велико для Int32");
      }
      catch
      {
        // For other failures, such as a type with no integer conversion, the value's text is
        // parsed as a second chance.
        if (int.TryParse(ObjectToString(obj), out var i32))
          return ConvertResult.Success(i32, obj);
      }

      return ConvertResult.Fail(obj, masterError ?? "Не удалось привести к типу Int32");
    }

    public static ConvertResult ConvertToInt64(object obj, string masterError = null)
    {
      try
      {
        // Same steps as ConvertToInt32, with the Int64 range.
        return ConvertResult.Success(Convert.ToInt64(obj), obj);
      }
      catch (OverflowException)
      {
        return ConvertResult.Fail(obj, masterError ?? "Значение слишком мало/велико для Int64");
      }
      catch
      {
        if (long.TryParse(ObjectToString(obj), out var i64))
          return ConvertResult.Success(i64, obj);
      }

      return ConvertResult.Fail(obj, masterError ?? "Не удалось привести к типу Int64");
    }

    #endregion

    #region string

    public static ConvertResult ConvertToString(object obj)
    {
      // Always succeeds; the text is passed through IfNullOrWhiteSpace with null as the fallback
      // value.
      return ConvertResult.Success(ObjectToString(obj).IfNullOrWhiteSpace(null), obj);
    }

    public static ConvertResult ConvertToStringTrimmed(object obj, int? maxLength = null)
    {
      var s = ObjectToString(obj).IfNullOrWhiteSpace(null);
      s = s?.Trim();
      // Length is checked after trimming, e.g. trimmed text "abcdef" with maxLength 3 is cut to
      // "abc", and maxLength 0 leaves an empty string; with no maxLength the trimmed text is kept
      // whole.
      if (s != null && maxLength.HasValue && s.Length > maxLength.Value)
        s = s.Substring(0, maxLength.Value);
      return ConvertResult.Success(s, obj);
    }

    public static ConvertResult ConvertToStringWithoutSpaces(object obj)
    {
      var s = ObjectToString(obj);
      // Only the ordinary space character is removed, so "1 000 000" becomes "1000000" while tabs
      // and other whitespace stay; spaces are stripped before the blank check.
      if (!string.IsNullOrEmpty(s))
        s = s.Replace(" ", "");

      return ConvertResult.Success(s.IfNullOrWhiteSpace(null), obj);
    }

    #endregion

    #region boolean

    /// <summary>
    /// Built on first use through the factory: every gallery word becomes an exact-match rule
    /// compared with OrdinalIgnoreCase, with the true words on one side and the false words on the
    /// other.
    /// </summary>
    private static readonly WeakAndLazy<BoolParser> BoolParser = new WeakAndLazy<BoolParser>(() => new BoolParser()
      .TrueIf(BoolParserGallery.RusTrue, StringComparison.OrdinalIgnoreCase)
      .TrueIf(BoolParserGallery.EnTrue, StringComparison.OrdinalIgnoreCase)
      .TrueIf(BoolParserGallery.UniTrue, StringComparison.OrdinalIgnoreCase)
      .FalseIf(BoolParserGallery.RusFalse, StringComparison.OrdinalIgnoreCase)
      .FalseIf(BoolParserGallery.EnFalse, StringComparison.OrdinalIgnoreCase)
      .FalseIf(BoolParserGallery.UniFalse, StringComparison.OrdinalIgnoreCase)
    );

    //https://stackoverflow.com/questions/2794189/is-there-a-better-way-to-convert-a-string-to-a-bool
    public static ConvertResult ConvertToBool(object obj, string masterError = null)
    {
      // A real bool skips the parser.
      if (obj is bool)
        return ConvertResult.Success((bool)obj, obj);

      var s = ObjectToString(obj);
      var b = BoolParser.Value.TryParse(s);
      // No verdict means either that no rule matched or that the true and false scores tied; both
      // cases fail.
      if (!b.HasValue)
        return ConvertResult.Fail(obj, masterError ?? "Не удалось привести к типу Boolean");

      return ConvertResult.Success(b.Value, obj);
    }

    public static ConvertResult ConvertToNullableBool(object obj, string masterError = null)
    {
      if (IsNull(obj))
        return ConvertResult.Success(null, obj);
      else
        return ConvertToBool(obj, masterError);
    }

    #endregion
  }

  public class BoolParser
  {
    public bool? TryParse(string value)
    {
      // Each rule adds its Match score, and the side with the larger total wins, e.g. one true
      // match against none gives true.
      var sumTrue = _true.Sum(x => x.Match(value));
      var sumFalse = _false.Sum(x => x.Match(value));
      if (sumTrue == sumFalse) // может быть, когда оба ноль
        return null;
      else
        return sumTrue > sumFalse;
    }

    /// <summary>
    /// Rules are only ever added, and the same parser is returned so calls can be chained.
    /// </summary>
    public BoolParser AddTrueRule(IGuessRule rule)
    {
      _true.Add(rule);
      return this;
    }

    public BoolParser AddFalseRule(IGuessRule rule)
    {
      _false.Add(rule);
      return this;
    }

    private readonly IList<IGuessRule> _true = new List<IGuessRule>();
    private readonly IList<IGuessRule> _false = new List<IGuessRule>();
  }

  public static class BoolParserExtensions
  {
    public static BoolParser TrueIf(this BoolParser self, IEnumerable<string> values, StringComparison stringComparison = StringComparison.OrdinalIgnoreCase)
    {
      // Each value becomes its own exact rule on the true side, using the given comparison.
      foreach (var valueToCompare in values.WithEnumerable())
      {
        self.AddTrueRule(GuessRuleFactory.CreateExactRule(valueToCompare, stringComparison));
      }

      return self;
    }

    public static BoolParser FalseIf(this BoolParser self, IEnumerable<string> values, StringComparison stringComparison = StringComparison.OrdinalIgnoreCase)
    {
      foreach (var valueToCompare in values.WithEnumerable())
      {
        self.AddFalseRule(GuessRuleFactory.CreateExactRule(valueToCompare, stringComparison));
      }

      return self;
    }

    /// <summary>
    /// This params overload takes the comparison first and forwards to the sequence overload above.
    /// </summary>
    public static BoolParser TrueIf(this BoolParser self, StringComparison stringComparison = StringComparison.OrdinalIgnoreCase, params string[] values)
    {
      return self.TrueIf(values, stringComparison);
    }

    public static BoolParser FalseIf(this BoolParser self, StringComparison stringComparison = StringComparison.OrdinalIgnoreCase, params string[] values)
    {
      return self.FalseIf(values, stringComparison);
    }
  }

  /// <summary>
  /// Word lists fed to the shared parser in ConvertHelper: symbol tokens, Russian words and English
  /// words, with one true array and one false array for each.
  /// </summary>
  public static class BoolParserGallery
  {
    public static string[] UniTrue = new[] { "+", "1" };
    public static string[] UniFalse = new[] { "-", "0" };

    public static string[] RusTrue = new[] { "Да", "Истина" };
    public static string[] RusFalse = new[] { "Нет", "Ложь" };

    public static string[] EnTrue = new[] { "Yes", "True" };
    public static string[] EnFalse = new[] { "No", "False" };
  }

  /// <summary>
  /// Outcome of one conversion: on success ConvertedObject holds the value, which is null for blank
  /// input to a Nullable variant; on failure it is null and ErrorMessage gives the reason, while
  /// RawObject keeps the input in both cases.
  /// </summary>
  public class ConvertResult
  {
    public object ConvertedObject { get; private set; }
    public object RawObject { get; private set; }
    public bool Converted { get; private set; }
    public string ErrorMessage { get; private set; }

    private ConvertResult(object convertedObject, object rawObject, bool converted, string errorMessage)
    {
      ConvertedObject = convertedObject;
      Converted = converted;
      ErrorMessage = errorMessage;
      RawObject = rawObject;
    }

    public static ConvertResult Success(object convertedObject, object rawObject)
    {
      return new ConvertResult(convertedObject, rawObject, true, null);
    }

    public static ConvertResult Fail(object rawObject, string errorMessage)
    {
      return new ConvertResult(null, rawObject, false, errorMessage);
    }

    public override string ToString()
    {
      // Shows the converted value on success and the error text on failure; a successful null
      // renders as an empty string.
      return $"{(Converted ? ConvertedObject : ErrorMessage)}";
    }
  }
}
