/*
 * Holds optional details of a change to a plan-schedule (change type, reason, version number,
 * comment and an include flag) and renders them as readable text, one line for each detail that is
 * set.
 */
using System.Text;

using Mirivex.Clr;
using Mirivex.Clr.Standard;

namespace Costs.Domain.ПГ
{
    public class ИнформацияОбИзменении
    {
        public virtual ТипИзмененияПпг? ТипИзменения { get; set; }

        public virtual ПричинаВнесенияИзменений? ПричинаВнесенияИзменений { get; set; }

        public virtual int? ВерсияПланГрафика { get; set; }

        /// <summary>
        ///     Комментарий к изменению
        /// </summary>
        public virtual string КомментарийКИзменению { get; set; }

        /// <summary>
        ///    Включить изменения в запрос
        /// </summary>
        public virtual bool ВключитьВИзменения { get; set; }

        public ИнформацияОбИзменении()
        {
        }

        public override string ToString()
        {
            // Lines come out in a fixed order (version, reason, type, comment), each ending in
            // CRLF, so version 3 plus a comment gives "Версия: 3\r\nКомментарий: ...\r\n". With
            // nothing set the result is an empty string, and ВключитьВИзменения never appears.
            var builder = new StringBuilder();
            if (this.ВерсияПланГрафика.HasValue)
            {
                builder.AppendFormat("Версия: {0}\r\n", this.ВерсияПланГрафика.Value);
            }

            if (this.ПричинаВнесенияИзменений.HasValue)
            {
                // Enum values are written through the GetDescription extension rather than as bare
                // member names.
                builder.AppendFormat("Причина: {0}\r\n", this.ПричинаВнесенияИзменений.Value.GetDescription());
            }

            if (this.ТипИзменения.HasValue)
            {
                builder.AppendFormat("Тип изменения: {0}\r\n", this.ТипИзменения.Value.GetDescription());
            }

            if (!this.КомментарийКИзменению.IsNullOrEmpty())
            {
                builder.AppendFormat("Комментарий: {0}\r\n", this.КомментарийКИзменению);
            }

            return builder.ToString();
        }
    }
}
