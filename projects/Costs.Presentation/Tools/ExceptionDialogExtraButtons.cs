/*
 * Flag set of extra exception-dialog buttons; TerminateOrContinue (3) is Continue|Terminate.
 */
using System;

namespace Costs.Tools
{
    [Flags]
    public enum ExceptionDialogExtraButtons
    {
        Default = 0,
        Continue = 1,
        Terminate = 2,
        TerminateOrContinue = 3
    }
}
