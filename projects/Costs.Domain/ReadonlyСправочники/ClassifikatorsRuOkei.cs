/*
 * Holds a lazily loaded list of unit-of-measure records and looks them up by code. The provider
 * passed to the constructor is not called until the first call to GetЕдиницаИзмеренияList or
 * FindЕдиницаИзмерения. Its result is then copied into a list once and reused on every later call.
 * Records compare by value over all six string fields with ordinal comparison, so separately
 * loaded records with the same text are equal.
 */
#nullable disable

using System;
using System.Collections.Generic;
using System.Linq;

namespace Costs.Domain.ReadonlyСправочники;

public class ClassifikatorsRuOkeiService
{
    /// <summary>
    /// Uses the default thread-safety mode of Lazy&lt;T&gt;, so concurrent first calls run the
    /// provider once. If the provider throws, that exception is cached and rethrown on later
    /// accesses.
    /// </summary>
    private readonly Lazy<List<ClassifikatorsRuOkeiЕдизм>> _едизмs;

    public ClassifikatorsRuOkeiService(Func<IReadOnlyList<ClassifikatorsRuOkeiЕдизм>> elementsProvider)
    {
        _едизмs = new Lazy<List<ClassifikatorsRuOkeiЕдизм>>(() => elementsProvider().ToList());
    }

    public IEnumerable<ClassifikatorsRuOkeiЕдизм> GetЕдиницаИзмеренияList()
    {
        return _едизмs.Value;
    }
        
    public ClassifikatorsRuOkeiЕдизм FindЕдиницаИзмерения(string кодOkei)
    {
        // Returns the first record whose Код matches exactly, since string == is ordinal and
        // case-sensitive. Returns null when no record matches.
        return _едизмs.Value.FirstOrDefault(x => x.Код == кодOkei);
    }

}

public class ClassifikatorsRuOkeiЕдизм
{
    public string Код { get; set; }
    public string НазваниеЕдиницыИзмерения { get; set; }
    public string НациональноеУсловноеОбозначение { get; set; }
    public string МеждународноеУсловноеОбозначение { get; set; }
    public string НациональноеКодовоеОбозначение { get; set; }
    public string МеждународноеКодовоеОбозначение { get; set; }

    public override bool Equals(object obj)
    {
        if (obj is not ClassifikatorsRuOkeiЕдизм typed)
        {
            return false;
        }

        return string.Equals(Код, typed.Код, StringComparison.Ordinal)
        && string.Equals(НазваниеЕдиницыИзмерения, typed.НазваниеЕдиницыИзмерения, StringComparison.Ordinal)
        && string.Equals(НациональноеУсловноеОбозначение, typed.НациональноеУсловноеОбозначение, StringComparison.Ordinal)
        && string.Equals(МеждународноеУсловноеОбозначение, typed.МеждународноеУсловноеОбозначение, StringComparison.Ordinal)
        && string.Equals(НациональноеКодовоеОбозначение, typed.НациональноеКодовоеОбозначение, StringComparison.Ordinal)
        && string.Equals(МеждународноеКодовоеОбозначение, typed.МеждународноеКодовоеОбозначение, StringComparison.Ordinal);
    }

    public override int GetHashCode()
    {
        // Combines the same six fields that Equals compares, so equal records always get equal
        // hash codes.
        return System.HashCode.Combine(Код, НазваниеЕдиницыИзмерения, НациональноеУсловноеОбозначение, МеждународноеУсловноеОбозначение, НациональноеКодовоеОбозначение, МеждународноеКодовоеОбозначение);
    }

    public override string ToString()
    {
        return $"{Код} ({НазваниеЕдиницыИзмерения})";
    }
}
