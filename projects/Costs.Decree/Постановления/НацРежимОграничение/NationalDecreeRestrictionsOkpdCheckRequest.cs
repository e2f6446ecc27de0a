using System;
using Costs.Decree.Постановления.Implementations.НацРежимОграничение.OriginCountryComments;

namespace Costs.Decree.Постановления.НацРежимОграничение
{
    /// <summary>
    /// The input for restriction checking of a single OKPD code, including the origin-country
    /// specification choice.
    /// </summary>
    public class NationalDecreeRestrictionsOkpdCheckRequest : INationalDecreeRestrictionSpecificationsCheckRequest
    {
        /// <summary>
        /// Код ОКПД
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// Игнорировать проверку ограничений при необходимости (например выделенный ОКПД, присутствующий в проверке ЕГИСНАЛ)
        /// </summary>
        public Boolean IgnoreCheck { get; set; }

        #region INationalDecreeRestrictionSpecificationsCheckRequest

        /// <summary>
        /// Текстовое значение уточнения страны происхождения.
        /// </summary>
        public string SpecificationComment { get; set; }
        
        /// <summary>
        /// Было ли выбрано значение "Все" в уточнении страны происхождения.
        /// </summary>
        public bool AllSpecificationSelected { get; set; }

        #endregion
    }
}
