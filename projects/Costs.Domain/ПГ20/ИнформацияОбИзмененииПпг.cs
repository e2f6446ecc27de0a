/*
 * Holds the details of one change to a procurement schedule and renders them as readable text.
 */
using System;
using System.Text;
using Costs.Domain.ПГ;
using Mirivex.Clr.Standard;

namespace Costs.Domain.ПГ20
{



public class ИнформацияОбИзмененииПпг
{
    public virtual ТипИзмененияПпг? ТипИзменения { get; set; }
    public virtual ПричинаВнесенияИзменений? ПричинаВнесенияИзменений { get; set; }

    // ReSharper disable once InconsistentNaming
    public virtual Int32? ВерсияПланГрафика { get; set; }
    public virtual String КомментарийКИзменению { get; set; }
    public virtual Boolean ВключитьВИзменения { get; set; }
    public virtual DateTime? ДатаИзмененияППГ { get; set; }

    public ИнформацияОбИзмененииПпг()
    {
        
    }

    /// <summary>
    /// Writes one CRLF-terminated line for each field that is present, in this order: version,
    /// reason, change type, comment. Enum values are shown through their descriptions.
    /// ВключитьВИзменения and ДатаИзмененияППГ are never printed, and an instance with nothing set
    /// yields an empty string.
    /// </summary>
    public override string ToString()
    {
        var sb = new StringBuilder();
        if (ВерсияПланГрафика != null)
            sb.AppendFormat("Версия: {0}\r\n", ВерсияПланГрафика.Value);
        if (ПричинаВнесенияИзменений != null)
            sb.AppendFormat("Причина: {0}\r\n", ПричинаВнесенияИзменений.Value.GetDescription());
        if (ТипИзменения != null)
            sb.AppendFormat("Тип изменения: {0}\r\n", ТипИзменения.Value.GetDescription());
        if (!String.IsNullOrEmpty(КомментарийКИзменению))
            sb.AppendFormat("Комментарий: {0}\r\n", КомментарийКИзменению);
        return sb.ToString();
    }
}
}
