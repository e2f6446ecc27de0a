namespace Costs.Presentation
{
    partial class UIFactory : IUIFactory,
        Forms.Аналитики.АналитикаЭкономия.IРасшифровкаЛимитаPresenterProvider,
        Forms.Аналитики.АналитикаЭкономия.IPresenterProvider,
        Forms.ИсторияВыгрузокВЕис.IAggregateRootEditorFactory
    {
    }
}
