using System;
using Costs.Domain;

namespace Costs.Server.Core.BackendServices.ДоляРосТоваров
{
    /// <summary>
    /// Membership of the Eurasian Economic Union (the codes are Страна.КодыЕвраз) as of a date.
    /// </summary>
    internal static class КодыСтранЕевразЭкономСоюза
    {
        /// <summary>
        /// The union's treaty is in force from this day; before it no country counts as a member.
        /// </summary>
        private static readonly DateTime НачалоДействия = new DateTime(2015, 1, 1);

        /// <summary>
        /// True when every country of a specification is a union member (the flag the specification caches
        /// against Страна.КодыЕвраз) and the union is in force on the given date. A null flag (no countries) is false.
        /// </summary>
        public static bool Содержится(bool? всеСтраныИзЕаэс, Дата дата, long? purchaseObjectSid)
        {
            if (дата == null)
                throw new ArgumentNullException(nameof(дата));
            return всеСтраныИзЕаэс == true && дата.Значение >= НачалоДействия;
        }
    }
}
