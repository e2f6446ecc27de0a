/*
 * Walks an exception and its InnerException chain, writing each one's full type name, message and
 * indented Data entries, then appends the outermost stack trace. The text and the exception are
 * wrapped in TechnicalDetails, whose ToString returns that text. A null exception yields empty
 * text.
 */
using System;
using System.Collections;
using System.Text;

namespace Costs.ClientApi.Core.Protocol
{
    /// <summary>
    /// Технические подробности ошибки обращения к серверу для журнала: цепочка исключений
    /// с их типами и сообщениями, данные HTTP-ответа (Status, ReasonPhrase) и стек.
    /// </summary>
    public static class TechnicalDetailsExtractor
    {
        public static TechnicalDetails Extract(Exception exception)
        {
            var sb = new StringBuilder();
            var level = 0;
            // Level 0 marks the outermost exception; every deeper one is labelled as inner.
            for (var ex = exception; ex != null; ex = ex.InnerException, level++)
            {
                sb.Append(level == 0 ? "Ошибка: " : "Внутренняя ошибка: ")
                  .Append(ex.GetType().FullName).Append(": ").AppendLine(ex.Message);
                foreach (DictionaryEntry entry in ex.Data)
                {
                    sb.Append("  ").Append(entry.Key).Append(" = ").AppendLine(Convert.ToString(entry.Value));
                }
            }

            // Only the outer stack trace is written; an exception that was never thrown has none.
            if (exception?.StackTrace != null)
            {
                sb.AppendLine("Стек:").AppendLine(exception.StackTrace);
            }

            return new TechnicalDetails(exception, sb.ToString());
        }
    }

    public class TechnicalDetails
    {
        private readonly string text;

        public TechnicalDetails(Exception exception, string text)
        {
            Exception = exception;
            this.text = text;
        }

        public Exception Exception { get; }

        public override string ToString() => text;
    }
}
