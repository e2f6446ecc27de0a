using Mirivex.Clr.Standard;
using System.Runtime.Serialization;

namespace Costs.ClientApi.Interfaces.PaperDocsGenerator
{
    /// <summary>
    /// Тип контрагента
    /// </summary>
    public enum CounterpartyOption
    {
        /// <summary>Государственное учреждение</summary>
        [EnumMember(Value = "gov")]
        [Description("Государственное учреждение")]
        Gov,

        /// <summary>Коммерческая организация</summary>
        [EnumMember(Value = "com")]
        [Description("Коммерческая организация")]
        Com
    }
}
