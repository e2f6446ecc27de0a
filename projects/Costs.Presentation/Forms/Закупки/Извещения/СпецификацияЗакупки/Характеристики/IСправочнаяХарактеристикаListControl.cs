using System;

namespace Costs.Presentation.Forms.Закупки.Извещения.СпецификацияЗакупки.Характеристики
{
    /// <summary>
    /// The list of catalogue characteristics of a specification: its "copy into an additional
    /// characteristic" button and whether each characteristic needs an instruction.
    /// </summary>
    public interface IСправочнаяХарактеристикаListControl
    {
        event EventHandler AddCopyClick;

        bool ИнструкцияОбязательна { get; set; }
    }
}
