/*
 * Adds to the mapping view one validation event, OnValidateРеестровыйНомерПланаГрафикаЯвный,
 * carrying a string check result.
 */
using System;
using Costs.Presentation.UIMappings;
using Mirivex.Clr;

namespace Costs.Presentation.Presenters.Editors
{
    public interface IИнформацияОбИнтеграцииСООСEditView : IИнформацияОбИнтеграцииСООСMappingView
    {
        event EventHandler<CheckResultEventArgs<string>> OnValidateРеестровыйНомерПланаГрафикаЯвный;
    }
}
