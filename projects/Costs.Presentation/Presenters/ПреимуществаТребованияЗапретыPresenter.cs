/*
 * Drives a view that lists procurement requirements, preferences and restrictions, and converts
 * between the user's selections in that view and a ПреференцииИТребования value. The constructor
 * builds every row once. From then on, each selection change raises ValueChanged and recomputes
 * which top-level and nested requirements are visible. Visibility is decided by an
 * AllowedPreferenceTable built from the procurement-method service, the EIS code resolver and the
 * current publication date, applied to the current procurement method. FilterByСпособЗакупки
 * applies the same table to preferences and restrictions. The requirement hierarchy list is shared
 * by row building, nesting checks and visibility updates.
 */
namespace Costs.Presentation.Presenters
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Costs.Domain;
    using Costs.Domain.Закупки;
    using Costs.Eis.FZ44;
    using Costs.Presentation.Presenters.Editors;
    using Costs.Presentation.Presenters.Presenters;
    using Costs.Presentation.View.Controls;
    using Mirivex.UICommon;

    public class ПреимуществаТребованияЗапретыPresenter : IDataSource<ПреференцииИТребования>
    {
        private readonly IПреимуществаТребованияЗапретыView view;
        private readonly IНССPresenter нссPresenter;
        private readonly IEnumerable<Требования> excludes;
        private readonly bool преференцииСтроками;
        private readonly IСпособЗакупкиService способЗакупкиService;
        private readonly IКодСпособаЗакупкиВЕисResolver кодСпособаЗакупкиВЕисResolver;
        private readonly IDataSource<DateTime?> датаПубликации;
        private readonly IDataSource<СпособЗакупки> способЗакупки;

        /// <summary>
        /// Excludes НевозможностьИсполнения_ИП_СОНП by default and passes false, so preference
        /// values are entered as integers.
        /// </summary>
        public ПреимуществаТребованияЗапретыPresenter(
            IПреимуществаТребованияЗапретыView view,
            IНССPresenter нссPresenter,
            IСпособЗакупкиService способЗакупкиService,
            IКодСпособаЗакупкиВЕисResolver кодСпособаЗакупкиВЕисResolver,
            IDataSource<DateTime?> датаПубликации,
            IDataSource<СпособЗакупки> способЗакупки)
            : this(
                view,
                нссPresenter,
                new List<Требования> { Требования.НевозможностьИсполнения_ИП_СОНП },
                false,
                способЗакупкиService,
                кодСпособаЗакупкиВЕисResolver,
                датаПубликации,
                способЗакупки)
        {
        }

        public ПреимуществаТребованияЗапретыPresenter(
            IПреимуществаТребованияЗапретыView view,
            IНССPresenter нссPresenter,
            IEnumerable<Требования> excludes,
            bool преференцииСтроками,
            IСпособЗакупкиService способЗакупкиService,
            IКодСпособаЗакупкиВЕисResolver кодСпособаЗакупкиВЕисResolver,
            IDataSource<DateTime?> датаПубликации,
            IDataSource<СпособЗакупки> способЗакупки)
        {
            this.преференцииСтроками = преференцииСтроками;
            this.view = view;
            this.нссPresenter = нссPresenter;
            this.excludes = excludes;
            this.способЗакупкиService = способЗакупкиService;
            this.кодСпособаЗакупкиВЕисResolver = кодСпособаЗакупкиВЕисResolver;
            this.датаПубликации = датаПубликации;
            this.способЗакупки = способЗакупки;
            // LinkClicked is subscribed before InitView. SelectedItemsChanged is subscribed only
            // at the end of InitView, so selection events raised while the rows are being built
            // are not handled.
            view.LinkClicked += ViewOnLinkClicked;

            InitView(excludes);
        }

        /// <summary>
        /// Starts with an empty handler, so the direct invocation in View_SelectedItemsChanged has
        /// a delegate to call even with no subscribers.
        /// </summary>
        public event ValueActionHandler<ПреференцииИТребования> ValueChanged = (a, b) => { };
        public event EventHandler ValueSet;

        public void FireValueChanged()
        {
            ValueChanged?.Invoke(
                this,
                new ValueEventArgs<ПреференцииИТребования>(ValueState<ПреференцииИТребования>.Valid(Value)));
        }

        private IНпаПоСтатье14View нпаView => view as IНпаПоСтатье14View;

        /// <summary>
        /// Each read builds a new object from the view's current selections, so changing the
        /// returned object changes nothing until it is assigned back. Assigning resets the view,
        /// applies the value and raises ValueSet, but not ValueChanged.
        /// </summary>
        public ПреференцииИТребования Value
        {
            get
            {
                return CreateПреференцииИТребования();
            }

            set
            {
                SetПреференцииИТребования(value);
                ValueSet.InvokeHandler(this);
            }
        }

        /// <summary>
        /// Hides every row and clears the selections. Rows become visible again only through
        /// FilterByСпособЗакупки or AdjustNestedVisibilities.
        /// </summary>
        public void ResetToDefault()
        {
            view.HideAll();
            view.Reset();
        }

        public void ShowUserValidationResult()
        {
        }

        public bool IsValid => view.IsValid;

        /// <summary>
        /// Field initializers run before the constructor body, so this list is already filled when
        /// InitView calls HasNestedТребования and IsNestedТребование.
        /// </summary>
        private readonly List<ТребованияHierarchyHelper.ТребованияHierarchy> требованияHierarchies = ТребованияHierarchyHelper.GetТребованияHierarchy();

        /// <summary>
        /// Adds one row per requirement, then the five preferences, then the two restrictions, all
        /// between BeginUpdate and EndUpdate.
        /// </summary>
        private void InitView(IEnumerable<Требования> excludes)
        {
            // Only this local sequence gets the obsolete requirement appended. The excludes field
            // keeps the constructor's list, which is what AdjustNestedVisibilities later uses.
            excludes = excludes.Concat(new[] { Требования.НевозможностьИсполнения_ИП_СОНП_Устаревшее }).ToList();

            view.BeginUpdate();
            // OrderBy is stable. Requirements with key 0 keep the mapper's order, and the four
            // listed ones follow last in the order of their keys: 10, then Обеспечение at 20,
            // Локализация at 30 and Заочная_закупка at 40.
            foreach (var требование in ПреференцииИТребованияEnumMapper.GetAllТребования()
                .Where(x => !excludes.Contains(x))
                .OrderBy(x => x == Требования.Заочная_закупка ? 40 : x == Требования.Локализация ? 30 : x == Требования.Обеспечение ? 20 : x == Требования.НевозможностьИсполнения_ИП_СОНП_По_Решению_Субъекта_РФ ? 10 : 0))
            {
                var commonInfo = ПреференцииИТребованияEnumMapper.GetCommonInfo(требование);
                // A nested requirement is built without a value input (NeedValue false); only
                // top-level rows ask for one.
                view
                    .Требование(требование, HasNestedТребования(требование), commonInfo.CompactDescription, IsNestedТребование(требование), commonInfo.MaxCommentLength, commonInfo.NeedReqValue)
                    .LinkText(commonInfo.Link)
                    .NeedValue(!IsNestedТребование(требование));
            }

            // Each entry gives a preference, whether it takes a value, and an optional range
            // passed to the view. Only ТоварамТаможенногоСоюза has a range, { 20, 15 }.
            foreach (var x in new[]
            {
                new { Преференции = Преференции.ИсправительнымКолониям, NeedValue = true as bool?, Range = null as int[] },
                new { Преференции = Преференции.ОрганизациямИнвалидов, NeedValue = true as bool?, Range = null as int[] },
                new { Преференции = Преференции.ТоварамТаможенногоСоюза, NeedValue = true as bool?, Range = new[] { 20, 15 } as int[] },
                new { Преференции = Преференции.РоссийскимТоварам, NeedValue = false as bool?, Range = null as int[] },
                new { Преференции = Преференции.ПреимуществоСМП, NeedValue = false as bool?, Range = null as int[] },
            })
            {
                var commonInfo = ПреференцииИТребованияEnumMapper.GetCommonInfo(x.Преференции);
                // A preference without a value gets no input. Otherwise the input is a string when
                // преференцииСтроками is true and an integer when it is false; for example,
                // ИсправительнымКолониям with the default constructor gets an integer input.
                view.Преференция(x.Преференции, commonInfo.CompactDescription, x.Range)
                    .LinkText(commonInfo.Link)
                    .ValueInput(!x.NeedValue.GetValueOrDefault() ? ПреференцияControlValueInput.None : преференцииСтроками ? ПреференцияControlValueInput.String : ПреференцияControlValueInput.Integer);
            }

            var example = Ограничения.СМП;
            var example1 = ПреференцииИТребованияEnumMapper.GetCommonInfo(example);

            view.Ограничение(example, example1.CompactDescription)
                .LinkText(example1.Link);

            var example2 = Ограничения.ЗапретНаИностранныеТовары;
            var example3 = ПреференцииИТребованияEnumMapper.GetCommonInfo(example2);

            view.Ограничение(example2, example3.CompactDescription)
                .LinkText(example3.Link);

            view.EndUpdate();

            // Nested rows are sorted once after all rows exist. SetПреференцииИТребования sorts
            // them again after each assignment.
            view.SortNestedRequirements();
            view.SelectedItemsChanged += View_SelectedItemsChanged;
        }

        /// <summary>
        /// Returns false both when the requirement has no hierarchy entry and when its entry has an
        /// empty child list.
        /// </summary>
        public bool HasNestedТребования(Требования требования)
        {
            ТребованияHierarchyHelper.ТребованияHierarchy item =
                требованияHierarchies.FirstOrDefault(x => x.Parent == требования);
            if (item == null)
            {
                return false;
            }

            return item.Children.Any();
        }

        /// <summary>
        /// Value is rebuilt from the view at this moment, so subscribers receive the selection
        /// state just after the change.
        /// </summary>
        private void View_SelectedItemsChanged(object sender, ПреимуществаТребованияЗапретыEventArgs e)
        {
            ValueChanged(
                this,
                new ValueEventArgs<ПреференцииИТребования>(ValueState<ПреференцииИТребования>.Valid(Value)));

            AdjustNestedVisibilities();
        }

        /// <summary>
        /// A top-level requirement is shown when it is allowed for the current procurement method
        /// or already has a value. Excluded requirements and every requirement that appears as a
        /// child are removed from that set.
        /// </summary>
        private void AdjustNestedVisibilities()
        {
            view.BeginUpdate();

            var xx = new AllowedPreferenceTable(
                способЗакупкиService,
                кодСпособаЗакупкиВЕисResolver,
                датаПубликации.Value);

            var selectedТребования = view.GetТребованияWithValue().ToList();

            xx
                .ДопустимыеТребования(способЗакупки.Value)
                .Concat(selectedТребования.Select(x => x.Требование))
                .Except(excludes ?? Enumerable.Empty<Требования>())
                .Except(требованияHierarchies.SelectMany(x => x.Children))
                .ToList()
                .ForEach(главноеТребование =>
                    {
                        view.ShowТребование(главноеТребование);

                        var item =
                            требованияHierarchies.FirstOrDefault(x => x.Parent == главноеТребование);
                        if (item == null)
                        {
                            return;
                        }

                        // Children of an unselected parent are always hidden, whatever their
                        // dates.
                        if (!selectedТребования.Select(x => x.Требование).Contains(главноеТребование))
                        {
                            foreach (var child in item.Children)
                            {
                                view.HideТребование(child);
                            }

                            return;
                        }

                        foreach (var child in item.Children)
                        {
                            var commonInfo = ПреференцииИТребованияEnumMapper.GetCommonInfo(child);
                            // A child is shown only when From <= publication date < Before. For
                            // example, a date equal to ДатаПубликацииBefore hides the child. When
                            // the publication date is null, both lifted comparisons are false, so
                            // the child is shown.
                            if (датаПубликации.Value < commonInfo.ДатаПубликацииFrom || датаПубликации.Value >= commonInfo.ДатаПубликацииBefore)
                            {
                                view.HideТребование(child);
                            }
                            else
                            {
                                view.ShowТребование(child);
                            }
                        }
                    });

            view.EndUpdate();
        }

        private bool IsNestedТребование(Требования требование)
        {
            // Checks membership in any parent's child list, so one requirement can count as nested
            // under several parents.
            return требованияHierarchies.SelectMany(x => x.Children).Contains(требование);
        }

        private void ViewOnLinkClicked(object sender, LinkClickedArgs args)
        {
            // Link clicks are ignored when no нссPresenter was supplied. Otherwise the link's tag
            // is passed through unchanged.
            if (нссPresenter != null)
            {
                нссPresenter.Open(args.Tag);
            }
        }

        /// <summary>
        /// With no procurement-method source, this only hides the excluded requirements and leaves
        /// everything else as it is.
        /// </summary>
        public void FilterByСпособЗакупки(VisibilityПоСпособуЗакупки visibility)
        {
            if (способЗакупки == null)
            {
                (this.excludes ?? Enumerable.Empty<Требования>()).ToList().ForEach(x => { view.HideТребование(x); });
                return;
            }

            // Everything is hidden first, so after this call the only visible rows are the ones
            // re-shown below.
            view.HideAll();

            var selectedТребования = view.GetТребованияWithValue().ToList();

            var allowedPreferenceTable = new AllowedPreferenceTable(
                способЗакупкиService,
                кодСпособаЗакупкиВЕисResolver,
                датаПубликации.Value);

            // Requirements go through the same rule used on selection changes, which keeps nested
            // visibility consistent with the current selection.
            AdjustNestedVisibilities();

            // Shows preferences that are allowed or that already have a value.
            // ТоварамТаможенногоСоюза stays hidden unless visibility.ИзвещениеПреференцияАЕЭС is
            // true, even when it has a value.
            allowedPreferenceTable
                .ДопустимыеПреференции(способЗакупки.Value)
                .Concat(view.GetПреференцииWithValue().Select(x => x.Преференция))
                .Where(x => x != Преференции.ТоварамТаможенногоСоюза || visibility.ИзвещениеПреференцияАЕЭС)
                .ToList()
                .ForEach(
                    x =>
                        {
                            view.ShowПреференция(x);
                        });

            // Shows restrictions that are allowed or that already have a value; no visibility flag
            // filters them.
            allowedPreferenceTable
                .ДопустимыеОграничения(способЗакупки.Value)
                .Concat(view.GetОграниченияWithValue().Select(x => x.Ограничение))
                .ToList()
                .ForEach(
                    x =>
                        {
                            view.ShowОграничение(x);
                        });

            view.SetЗапретыVisible(visibility.ИзвещениеОграничения);
        }

        /// <summary>
        /// Only checking ТоварамТаможенногоСоюза triggers a change. Unchecking it, or checking any
        /// other preference, does nothing.
        /// </summary>
        internal void ПреференцияChecked(ПреференцияCheckedEventArgs e)
        {
            if (e.Checked && e.Преференции == Преференции.ТоварамТаможенногоСоюза)
            {
                AddОграничениеПо126нНацРежим();
            }
        }

        /// <summary>
        /// First makes sure the ЗапретНаИностранныеТовары restriction is set. Then, if the selected
        /// НПА belongs to that restriction, it makes sure that НПА's structured content holds an
        /// entry with КодНПА "1".
        /// </summary>
        private void AddОграничениеПо126нНацРежим()
        {
            ПреференцииИТребования prefs = Value;
            if (!prefs.ЗапретНаИностранныеТовары)
            {
                prefs.ЗапретНаИностранныеТовары = true;
                // Writing back through Value resets the view, reapplies every selection and raises
                // ValueSet. This happens only when the flag was not already set.
                Value = prefs;
            }

            var state = нпаView.GetSelectedНПА();
            if (state == null)
            {
                return;
            }

            if (state.Ограничение != Ограничения.ЗапретНаИностранныеТовары)
            {
                return;
            }

            // Both the null list and a list without the "1" entry reach this branch. A null list
            // is created first, then the entry is added and sent back with the existing Content.
            if (state.StructuredContent == null ||
                !state.StructuredContent.Any(x => x.КодНПА == "1"))
            {
                if (state.StructuredContent == null)
                {
                    state.StructuredContent = new List<Domain.НпаПоСтатье14.НпаПоСтатье14Base>();
                }

                state.StructuredContent.Add(
                    new Domain.НпаПоСтатье14.НпаПоСтатье14ДляИзвещения()
                    {
                        КодНПА = "1"
                    });
                нпаView.SetНПА(state.StructuredContent, state.Content);
            }
        }

        /// <summary>
        /// The view is reset before applying, so selections absent from value are cleared rather
        /// than kept. Nested requirements are marked with null content after their parent.
        /// </summary>
        private void SetПреференцииИТребования(ПреференцииИТребования value)
        {
            view.Reset();
            foreach (var x in ПреференцииИТребованияEnumMapper.GetPreferences(value))
            {
                view.SetПреференция(x.Преференция, x.Value, x.StringValue);
            }

            foreach (var x in ПреференцииИТребованияEnumMapper.GetRequirements(value))
            {
                view.SetТребование(x.Требование, x.Content, x.ReqValue);
                foreach (var y in x.NestedТребование)
                {
                    view.SetТребование(y, null);
                }
            }

            foreach (var x in ПреференцииИТребованияEnumMapper.GetRestrictions(value))
            {
                view.SetОграничение(x.Ограничение, x.Content);
            }

            view.SortNestedRequirements();
        }

        /// <summary>
        /// Each of the three mapper calls fills one part of a new object from the matching view
        /// selections.
        /// </summary>
        private ПреференцииИТребования CreateПреференцииИТребования()
        {
            var value = new ПреференцииИТребования();

            ПреференцииИТребованияEnumMapper.SetПреференции(value, view.GetSelectedПреференции());
            ПреференцииИТребованияEnumMapper.SetТребования(value, view.GetSelectedТребования());
            ПреференцииИТребованияEnumMapper.SetОграничения(value, view.GetSelectedОграничения());
            return value;
        }
    }

    /// <summary>
    /// The tag is set once in the constructor and is read-only from outside. It is passed unchanged
    /// to нссPresenter.Open.
    /// </summary>
    public class LinkClickedArgs :EventArgs
    {
        public object Tag { get; private set; }

        public LinkClickedArgs(object tag)
        {
            Tag = tag;
        }
    }

    /// <summary>
    /// Carries which preference changed and its new checked state for ПреференцияChecked.
    /// </summary>
    public class ПреференцияCheckedEventArgs : EventArgs
    {
        public Преференции Преференции { get; set; }

        public bool Checked { get; set; }
    }
}
