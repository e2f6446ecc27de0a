/*
 * Turns an exception chain into one text block. Each level adds its message, detail that depends
 * on the exception type, and its stack trace. Each inner exception is rendered the same way,
 * recursively, and appended after an "Inner:" prefix.
 */
using System;
using System.Text;
using NHibernate.Exceptions;
using Mirivex.Domain;

namespace Costs.Server.ExceptionUtilities
{
    public static class ExceptionDescribeExtension
    {
        public static string PrintServerException(this Exception ex)
        {
            var fullExceptionDescription = new StringBuilder();
            fullExceptionDescription.AppendFormat("Exception Message: {0}", ex.Message);
            // An NHibernate constraint violation adds only its constraint name, and a
            // ConstraintViolationUnitOfWorkException adds nothing. Any other exception adds its
            // full ToString, which repeats the message and stack trace.
            var additionalInfo =
                ex is ConstraintViolationException constraintEx
                    ? PrintAdditionalInfo(constraintEx)
                    : ex is ConstraintViolationUnitOfWorkException
                        ? string.Empty
                        : ex.ToString();

            if (!string.IsNullOrEmpty(additionalInfo))
            {
                fullExceptionDescription.AppendLine();
                fullExceptionDescription.Append(additionalInfo);
            }

            fullExceptionDescription.AppendLine();
            fullExceptionDescription.AppendFormat("Stack Trace:{0}", ex.StackTrace);
            fullExceptionDescription.AppendLine();
            if (ex.InnerException != null)
            {
                // Recursion follows InnerException until it is null, so a chain of three
                // exceptions nests two "Inner:" sections, each after its parent's stack trace.
                var innerExceptionDescription = PrintServerException(ex.InnerException);
                fullExceptionDescription.AppendFormat("Inner: {0}", innerExceptionDescription);
            }

            return fullExceptionDescription.ToString();
        }

        private static string PrintAdditionalInfo(ConstraintViolationException constraintEx)
        {
            var additionalInfo = new StringBuilder();

            additionalInfo.AppendFormat("ConstraintName: {0}", constraintEx.ConstraintName);

            return additionalInfo.ToString();
        }
    }
}
