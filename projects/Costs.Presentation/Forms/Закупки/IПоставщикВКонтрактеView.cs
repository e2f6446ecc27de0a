/*
 * Combines IПоставщикView with two mapping contracts and adds a single ЗаполнитьИзСправочникаClick
 * event.
 */
using Costs.Presentation.Presenters.Editors;
using Costs.Presentation.UIMappings;
using Mirivex.UICommon;
using System;

namespace Costs.Presentation.Forms.Закупки
{
    public interface IПоставщикВКонтрактеView : IПоставщикView, IПоставщикMappingView, IПоставщикВКонтрактеMappingView
    {
        event EventHandler ЗаполнитьИзСправочникаClick;
    }
}
