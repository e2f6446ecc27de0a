/*
 * Maps a procurement-planning object onto its view. The constructor binds the plain properties and
 * attaches nested mappers for the 223 requirements and the procedure information. AddBindings adds
 * the criteria, documentation and flag bindings, taking two flags from the procedure-information
 * sub-view. The nested procedure-information data source is kept and exposed so other code can
 * reach that component.
 */
namespace Costs.Presentation.UIMappings
{
    public class ПланированиеЗакупкиUIMapper : global::Mirivex.Presentation.Mapping.UIMapper<Costs.Domain.Закупки.ПланированиеЗакупки>
    {
        private readonly Costs.Presentation.UIMappings.IПланированиеЗакупкиMappingView view;
        /// <summary>
        /// Set once in the constructor from the result of ComponentBind, and read only through the
        /// public property below.
        /// </summary>
        private global::Mirivex.Presentation.Mapping.ComponentDataSource<Costs.Domain.Закупки.ИнформацияОПроцедуреЗакупки> информацияОПроцедуреЗакупкиDataSource;
        public global::Mirivex.Presentation.Mapping.ComponentDataSource<Costs.Domain.Закупки.ИнформацияОПроцедуреЗакупки> ИнформацияОПроцедуреЗакупкиDataSource { get { return информацияОПроцедуреЗакупкиDataSource; } }
        public ПланированиеЗакупкиUIMapper(Costs.Presentation.UIMappings.IПланированиеЗакупкиMappingView view)
            : base(m => view.AddMoreПланированиеЗакупкиBindings(m))
        {
            this.view = view;
            Bind<System.Nullable<long>>(x => x.EisXmlId, view.EisXmlId);
            Bind<System.Collections.Generic.ICollection<Costs.Domain.Закупки.СпецификацияЗакупки>>(x => x.Спецификации, view.Спецификации);
            // The domain property ExplicitSpecifiedПланыОплаты is fed from the view's ПланыОплаты
            // source, so the names differ across the binding.
            Bind<System.Collections.Generic.ICollection<Costs.Domain.ПланыОплат.ПланОплатыЗакупки>>(x => x.ExplicitSpecifiedПланыОплаты, view.ПланыОплаты);
            Bind<Costs.Domain.Закупки.ПреференцииИТребования>(x => x.ПреференцииИТребования, view.ПреференцииИТребования);
            // The same view object is passed to the nested requirements mapper. The result of this
            // ComponentBind is discarded.
            ComponentBind<Costs.Domain.Закупки.Требования223>(x => x.Требования223, new Требования223UIMapper(view), null);
            Bind<System.Collections.Generic.ICollection<Costs.Domain.НпаПоСтатье14.НпаПоСтатье14ДляИзвещения>>(x => x.НпаПоСтатье14, view.НпаПоСтатье14);
            // Unlike the requirements binding above, this one keeps the ComponentBind result,
            // because its ComponentDataSource is needed on the next line.
            var ds = ComponentBind<Costs.Domain.Закупки.ИнформацияОПроцедуреЗакупки>(x => x.ИнформацияОПроцедуреЗакупки, new ИнформацияОПроцедуреЗакупкиUIMapper(view.ИнформацияОПроцедуреЗакупки), null);
            информацияОПроцедуреЗакупкиDataSource = ds.ComponentDataSource;
            Bind<Costs.Domain.Закупки.ПланированиеЗакупкиCache>(x => x.ПланированиеCache, view.ПланированиеCache);
        }

        /// <summary>
        /// The first two flags are properties of the planning object, but their sources come from
        /// the procedure-information sub-view and not from the top-level view.
        /// </summary>
        protected override void AddBindings()
        {
            Bind<bool>(z => z.ВозможностьИзменитьКоличество, view.ИнформацияОПроцедуреЗакупки.ВозможностьИзменитьКоличество);
            Bind<bool>(z => z.ВозможностьОдностороннегоОтказа, view.ИнформацияОПроцедуреЗакупки.ВозможностьОдностороннегоОтказа);
            Bind<Costs.Domain.КонкурснаяДокументация>(z => z.КонкурснаяДокументация, view.КонкурснаяДокументация);
            Bind<decimal?>(x => x.ЦенаКонтрактаЭТПИзвещения, view.ЦенаКонтрактаЭТПИзвещения);
            Bind<bool?>(x => x.ПредусмотреноОказаниеКонсультационныхУслуг, view.ПредусмотреноОказаниеКонсультационныхУслуг);
            Bind<System.Collections.Generic.ICollection<Costs.Domain.Закупки.КритерииОценки.НестоимостнойКритерийОценкиКонкурс>>(x => x.НестоимостныеКритерииОценки, view.НестоимостныеКритерииОценки);
            Bind<System.Collections.Generic.ICollection<Costs.Domain.Закупки.КритерииОценки.СтоимостнойКритерийОценкиКонкурс>>(x => x.СтоимостныеКритерииОценки, view.СтоимостныеКритерииОценки);
        }

        /// <summary>
        /// Adds nothing to the base implementation; filling the object runs the base behaviour
        /// unchanged.
        /// </summary>
        public override void FillObject(object obj)
        {
            base.FillObject(obj);
        }

        /// <summary>
        /// Also just delegates to the base, like FillObject above.
        /// </summary>
        public override void FillDataSource(object obj)
        {
            base.FillDataSource(obj);
        }
    }
}
