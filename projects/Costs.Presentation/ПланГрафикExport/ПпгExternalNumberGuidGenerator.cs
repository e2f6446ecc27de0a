using System;

namespace Costs.Presentation.ПланГрафикExport
{
    /// <summary>
    /// Gives each plan position sent to the state portal a new GUID as its external number, so the
    /// numbers never repeat.
    /// </summary>
    class ПпгExternalNumberGuidGenerator : IПпгExternalNumberGenerator
    {
        public string Generate()
        {
            return Guid.NewGuid().ToString();
        }
    }
}
