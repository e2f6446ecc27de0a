namespace Costs.Tools
{
    /// <summary>
    /// Law filter for OKPD2 classifier lookup.
    /// </summary>
    public enum Okpd2LawMode
    {
        /// <summary>
        /// По всем законам
        /// </summary>
        ВсеЗаконы,

        /// <summary>
        /// По закону 44
        /// </summary>
        Закон44,

        /// <summary>
        /// По закону 223
        /// </summary>
        Закон223,
        ТолькоПоСтатье93,
        Только44Фз
    }
}
