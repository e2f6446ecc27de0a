/*
 * Import record for one acceptance document, carrying position and document ordinals plus its
 * name, number and optional date.
 */
using System;

namespace Costs.Presentation.ИмпортИзЕис.FZ223.PerformanceContract
{
    public class FZ223PerformanceСontractAcceptanceDoc {

        public string guidCompletingInfo;
        public long positionOrdinal;

        public long docOrdinal;
        public string name;
        public string number;
        public DateTime? date;
    }
}
