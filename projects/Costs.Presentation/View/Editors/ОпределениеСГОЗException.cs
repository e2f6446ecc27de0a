using System;

namespace Costs.Presentation.View.Editors
{
    /// <summary>
    /// The total annual purchase volume (СГОЗ) could not be worked out; the message says why and is shown to the user.
    /// </summary>
    public class ОпределениеСГОЗException : Exception
    {
        public ОпределениеСГОЗException(string message)
            : base(message)
        {
        }
    }
}
