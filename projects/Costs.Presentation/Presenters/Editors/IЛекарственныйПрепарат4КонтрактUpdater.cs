/*
 * Updates a Контракт's Лпs and returns a bool; ServiceTimeout is a settable TimeSpan.
 */
using System;
using Costs.Domain.Контракты;

namespace Costs.Presentation.Presenters.Editors
{
    public interface IЛекарственныйПрепарат4КонтрактUpdater
    {
        TimeSpan ServiceTimeout { get; set; }
        bool UpdateЛпs(Контракт контракт);
    }
}
