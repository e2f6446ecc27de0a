/*
 * Keeps a contract's execution status in step with its sources. The constructor subscribes to
 * ValueChanged on the execution records, the stages and the closed-on-site flag. Each change
 * recomputes the status from all three current values through Контракт.CalcСтатусИсполнения and
 * passes it to the setter callback. Nothing is computed at construction, so the status keeps its
 * old value until the first change.
 */
namespace Costs.Presentation.Forms.Закупки
{
    using System;
    using System.Collections.Generic;

    using Costs.Domain.Закупки;
    using Costs.Domain.Контракты;
    using Mirivex.UICommon;

    /// <summary>
    /// Добавляет к связываемым источникам поле статус исполнения (хотя по факту это отдельное поле в контракте)
    /// и когда будут меняться источники (объекты исполнения) обновляет это своё внутреннее поле
    /// </summary>
    internal sealed class СтатусИсполненияКонтрактаBinding
    {
        private readonly IDataSource<ICollection<ИнформацияОбИсполнении>> исполнения;
        private readonly IDataSource<ICollection<ЭтапИсполненияВКонтракте>> этапы;
        private readonly IDataSource<bool> закрытНаСайтеГосЗакупок;
        private readonly Action<СтатусИсполнения?> setСтатусИсполнения;

        public СтатусИсполненияКонтрактаBinding(
            IDataSource<ICollection<ИнформацияОбИсполнении>> исполнения,
            IDataSource<ICollection<ЭтапИсполненияВКонтракте>> этапы,
            IDataSource<bool> закрытНаСайтеГосЗакупок,
            Action<СтатусИсполнения?> setСтатусИсполнения)
        {
            this.исполнения = исполнения;
            this.этапы = этапы;
            this.закрытНаСайтеГосЗакупок = закрытНаСайтеГосЗакупок;
            this.setСтатусИсполнения = setСтатусИсполнения;

            исполнения.ValueChanged += (_, __) => Update();
            этапы.ValueChanged += (_, __) => Update();
            закрытНаСайтеГосЗакупок.ValueChanged += (_, __) => Update();
        }

        private void Update()
        {
            // All three values are read again on every change, so one source changing recomputes
            // from the full current state, and the result may be null.
            this.setСтатусИсполнения(Контракт.CalcСтатусИсполнения(исполнения.Value, этапы.Value, закрытНаСайтеГосЗакупок.Value));
        }
    }
}
