using JetBrains.Annotations;
using Costs.Decree.Dictionary.Interfaces;

namespace Costs.Domain.ReadonlyСправочники;

/// <summary>
/// All holds the whole classifier and Actual only the current entries.
/// </summary>
public interface IОкпд2Service
{
    IПростойСправочник All { get; }

    IПростойСправочник Actual { get; }

    /// <summary>
    /// Null means the code is not classed as a medical device.
    /// </summary>
    [CanBeNull]
    КлассификацияМедИзделия? GetКлассификацияМедИзделия(string okpd2);
}

/// <summary>
/// Классификация мед. изделия по ОКПД2
/// </summary>
public enum КлассификацияМедИзделия
{
    /// <summary>
    /// Только мед. изделие
    /// </summary>
    ТолькоМедИзделие,

    /// <summary>
    /// Мед. изделие и другое
    /// </summary>
    МедИзделиеИДругое
}
