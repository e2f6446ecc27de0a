/*
 * Declares a group that can be disposed and that collects messages added one string at a time.
 */
using System;

namespace Costs.Presentation.CustomizableTableImportFromDocument
{
    internal interface IMessageGroup : IDisposable
    {
        void AddMessage(string message);
    }
}
