/*
 * Refreshes a contract's drug entries that were loaded from the EIS reference. It collects their
 * keys, asks the remote search service for current revisions within a timeout, and copies each
 * revision found onto the matching entries. It returns true when at least one entry was changed.
 * CancelByUserException is a plain exception type with message and parameterless constructors.
 */
using System;
using System.Linq;
using Costs.ClientApi.ServerInteraction.Services;
using Costs.Domain;
using Costs.Domain.Контракты;
using Costs.Domain.ЛекарственныеПрепараты;
using Mirivex.Clr;

namespace Costs.Presentation.Presenters.Editors
{
  public class CancelByUserException : Exception
  {
    public CancelByUserException()
    {
    }

    public CancelByUserException(String msg)
      : base(msg)
    {
    }
  }


  public class ЛекарственныйПрепарат4КонтрактUpdater : IЛекарственныйПрепарат4КонтрактUpdater
  {
    private readonly IПоискЛекарственныхПрепаратовRemoteService _поискЛекарственныхПрепаратовRemoteService;

    /// <summary>
    /// If the remote call takes longer than this, FuncSafe gives null and no entry is updated.
    /// </summary>
    public TimeSpan ServiceTimeout { get; set; } = TimeSpan.FromSeconds(3.33);

    public ЛекарственныйПрепарат4КонтрактUpdater(IПоискЛекарственныхПрепаратовRemoteService поискЛекарственныхПрепаратовRemoteService)
    {
      _поискЛекарственныхПрепаратовRemoteService = поискЛекарственныхПрепаратовRemoteService;
    }

    public bool UpdateЛпs(Контракт контракт)
    {
      // Null entries and entries not marked as loaded from the reference are skipped, and Distinct
      // makes each key be requested once.
      var лекарстваДляОбновления =
        (from спецификация in контракт.Спецификации
         from плп in спецификация.ЛекарственныеПрепараты
         where плп?.ЗагруженоИзСправочникаЕИС == true
         select ЛекарственныйПрепаратKey.FromЛекарственныйПрепарат(плп)).Distinct().ToList();
      // With no candidates the remote service is not called at all.
      if (лекарстваДляОбновления.Count == 0) { return false; }
      var updated =
        (from x in Wait.FuncSafe(() => _поискЛекарственныхПрепаратовRemoteService.GetActualRevision(лекарстваДляОбновления), ServiceTimeout, null).WithEnumerable()
         where x.Actual.WithEnumerable().Any()
         select new { OldKey = x.OldKey, Actual = x.Actual.FirstOrDefault() }
          ).Distinct(x => x.OldKey).ToDictionary(x => x.OldKey, x => new ЛекарственныйПрепарат4Контракт(x.Actual));
      var result = false;
      // Only specifications that pass СпецификацияСЛекарственнымПрепаратом are updated, even
      // though keys were gathered from every specification.
      foreach (var плп in from спецификация in контракт.Спецификации
                          where спецификация.СпецификацияСЛекарственнымПрепаратом()
                          from плп in спецификация.ЛекарственныеПрепараты
                          select плп)
      {
        if(плп?.ЗагруженоИзСправочникаЕИС != true) { continue; }
        var key = ЛекарственныйПрепаратKey.FromЛекарственныйПрепарат(плп);
        // Entries with no current revision found are left as they are and do not count as updated.
        if (!updated.ContainsKey(key)) { continue; }
        плп.AssignFrom(updated[key]);
        result = true;
      }
      return result;
    }
  }
}
