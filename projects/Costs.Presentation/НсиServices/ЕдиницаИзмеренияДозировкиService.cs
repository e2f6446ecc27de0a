/*
 * Holds a provider of ЕдиницаИзмерения items and turns it into a list on the first GetList call,
 * returning that same list afterwards.
 */
namespace Costs.Presentation.НсиServices
{
  using System;
  using System.Collections.Generic;
  using System.Linq;

  using Costs.Domain.ReadonlyСправочники;

  public class ЕдиницаИзмеренияДозировкиService
  {
    #region Constructors

    public ЕдиницаИзмеренияДозировкиService(Func<IEnumerable<ЕдиницаИзмерения>> единицаИзмеренияListProvider)
    {
      // A null provider is rejected here at construction rather than on the first GetList call.
      _единицаИзмеренияListProvider = единицаИзмеренияListProvider ?? throw new ArgumentNullException("единицаИзмеренияListProvider");
      // ToList copies the sequence once, so later changes in the provider's source are not seen.
      _lazyList = new Lazy<List<ЕдиницаИзмерения>>(() => _единицаИзмеренияListProvider().ToList());
    }

    #endregion

    #region Methods

    public IEnumerable<ЕдиницаИзмерения> GetList()
    {
      return _lazyList.Value;
    }

    #endregion

    #region Fields

    private readonly Func<IEnumerable<ЕдиницаИзмерения>> _единицаИзмеренияListProvider;

    private Lazy<List<ЕдиницаИзмерения>> _lazyList;

    #endregion
  }
}
