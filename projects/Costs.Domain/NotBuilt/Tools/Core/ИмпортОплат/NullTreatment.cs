using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Mirivex.Clr.Standard;

namespace Costs.Tools.Core.ИмпортОплат
{
    /// <summary>
    /// Тип обработки пустых значений при разборе номеров исполнений
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum NullTreatment
    {
        /// <summary>Не допускаются</summary>
        [Description("Не допускаются")]
        Error,

        /// <summary>Допускаются</summary>
        [Description("Допускаются")]
        Valuable
    }
}
