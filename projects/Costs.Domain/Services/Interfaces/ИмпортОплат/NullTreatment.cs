/*
 * Json.NET serializes it by member name rather than number through StringEnumConverter, and each
 * member carries a Description text.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Mirivex.Clr.Standard;

namespace Costs.Domain.Services.Interfaces.ИмпортОплат;

[JsonConverter(typeof(StringEnumConverter))]
public enum NullTreatment
{
	/// <summary>
	/// Не допускаются
	/// </summary>
	[Description("Не допускаются")]
	Error,

	/// <summary>
	/// Допускаются
	/// </summary>
	[Description("Допускаются")]
	Valuable
}
