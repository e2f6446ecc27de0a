namespace Costs.Presentation.Controls.Models
{
    /// <summary>
    /// Требования к характеристике для закупки
    /// </summary>
    public enum CharacteristicInstruction
    {
        /// <summary>
        /// The Description text is what users see; the trailing comments give the rule for each
        /// choice.
        /// </summary>
        [Mirivex.Clr.Standard.Description("Диапазон значений характеристики")]
        CharacteristicValuesRange, //Если характеристика имеет коды, то нужно указать: 
                                   //«минимальное значение товара» и/или «максимальное значение товара» при установлении граничных показателей диапазоном
                                   //«установленное значение» одно или несколько; если характеристика не имеет кодов, то нужно указать: 
                                   //«минимальное значение» и/или «максимальное значение» при установлении граничных показателей диапазоном и/или «конкретное значение»

        [Mirivex.Clr.Standard.Description("Конкретное значение характеристики")]
        SpecificCharacteristicValue, //Заказчиком установлено конкретное значение характеристики

        /// <summary>
        /// The participant has to keep this value as given.
        /// </summary>
        [Mirivex.Clr.Standard.Description("Не может изменяться участником закупки")]
        CannotBeChangedByParticipant, //Значение характеристики не может изменено участником закупки

        [Mirivex.Clr.Standard.Description("Одно или несколько значений характеристики")]
        OneOrMoreCharacteristicValues, //Заказчиком установлено одно или несколько конкретных значений характеристики

        [Mirivex.Clr.Standard.Description("Все значения характеристики")]
        AllCharacteristicValues, //Заказчиком установлены все возможные значения характеристики

        [Mirivex.Clr.Standard.Description("Только одно значение характеристики")]
        OnlyOneCharacteristicValue //Заказчиком установлено только одно конкретное значение характеристики
    }
}
