namespace Costs.Decree.Постановления.Implementations.НацРежимСовместимость
{
    /// <summary>
    /// Stored as a byte, so values must stay within 0..255. WithoutGroup is pinned to 255, apart
    /// from the implicitly numbered groups, so new groups can be appended before it without
    /// shifting its value.
    /// </summary>
    public enum NationalDecreeCompatibilityCheckRuleGroups : byte
    {
        /// <summary>
        /// Фортепиано
        /// </summary>
        Piano,
        /// <summary>
        /// Струнные смычковые инструменты
        /// </summary>
        Strings,
        /// <summary>
        /// Народные инструменты
        /// </summary>
        Folk,
        /// <summary>
        /// Духовые инструменты
        /// </summary>
        Wind,
        /// <summary>
        /// Деревянные духовые инструменты
        /// </summary>
        Woodwinds,
        /// <summary>
        /// Электромузыкальные инструменты
        /// </summary>
        Electromusical,
        /// <summary>
        /// Ударные инструменты
        /// </summary>
        Percussion,
        /// <summary>
        /// Медицинское оборудование
        /// </summary>
        Medicine,
        /// <summary>
        /// Оборудование звуковое
        /// </summary>
        SoundEquipment,
        /// <summary>
        /// Микрофоны
        /// </summary>
        Microphones,
        /// <summary>
        /// Без группы
        /// </summary>
        WithoutGroup = 255
    }
}
