/*
 * A DevExpress user control that builds one checkbox editor at runtime for each preference,
 * requirement or restriction the caller asks for, then lets the caller fill, show, hide and read
 * them back. The factory methods Требование, Преференция and Ограничение create the controls. Each
 * one is named and tagged with its enum value, and every later Set*, Show* and Hide* call finds it
 * by that name inside its panel. The shared `enabled` list records which controls count as shown.
 * Changes in child controls come back out as SelectedItemsChanged or LinkClicked, and preference
 * checkbox changes go straight to Presenter. The foreign-goods ban gets a structured control whose
 * list presenter is supplied through SetНПАPresenter, which may be called before or after that
 * control is created.
 */
namespace Costs.Presentation.View.Controls
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;
    using Costs.Controls;
    using Costs.Domain;
    using Costs.Domain.НпаПоСтатье14;
    using Costs.Presentation;
    using Costs.Presentation.Presenters;
    using DevExpress.XtraEditors;
    using Mirivex.Controls.EditableDxGrid;
    using Mirivex.Controls.Utility;
    using Presenters.Presenters;

    /// <summary>
    /// Enumerating an instance yields the same sequence as GetAutoCompleteDataSources, because both
    /// GetEnumerator overloads delegate to it.
    /// </summary>
    public class ПреимуществаТребованияЗапретыView : XtraUserControl,
        IПреимуществаТребованияЗапретыView, IAutoCompleteDataSourceContainer, IНпаПоСтатье14View
    {
        /// <summary>
        /// Controls currently shown to the user. Show* adds to it, Hide* removes from it, and
        /// HideAll clears it. The GetSelected* methods report only controls listed here; the
        /// *WithValue methods ignore it and also report hidden but ticked controls.
        /// </summary>
        private readonly List<Control> enabled = new List<Control>();

        /// <summary>
        /// Factory that builds a list presenter for a given grid. It is null until SetНПАPresenter
        /// runs, and it is only ever handed on to the structured restriction control.
        /// </summary>
        private Func<EditableDXGridView, EditableObjectListPresenter<НпаПоСтатье14Base>> нпаPresenterProvider;

        public ПреимуществаТребованияЗапретыView()
        {
            // This must run before the handler below is attached, because требованияPanel is
            // created inside it. Subscribing first would dereference a null field.
            InitializeComponent();

            // Each requirement control created later subscribes to the same activation, so
            // hovering over the panel or over any requirement reaches ActivateТребованияPanel.
            this.требованияPanel.MouseEnter += (sender, args) =>
                this.ActivateТребованияPanel();
        }

        /// <summary>
        /// The empty default handler means the event can be raised without a null check.
        /// LinkClicked has no default and is checked in ControlOnLinkClicked.
        /// </summary>
        public event EventHandler<ПреимуществаТребованияЗапретыEventArgs> SelectedItemsChanged = (a, b) => { };

        /// <summary>
        /// Raised with the clicked control's Tag, which is its enum value, so a listener can tell
        /// which item the link belongs to.
        /// </summary>
        public event EventHandler<LinkClickedArgs> LinkClicked;
	    /// <summary>
	    /// Reports the view as valid whatever the controls contain.
	    /// </summary>
	    public bool IsValid => true;

	    /// <summary>
	    /// Assigned from outside. Only Control_CheckedChanged reads it, to forward preference
	    /// checkbox changes.
	    /// </summary>
	    public ПреимуществаТребованияЗапретыPresenter Presenter;

        public void SetНПАPresenter(Func<EditableDXGridView, EditableObjectListPresenter<НпаПоСтатье14Base>> нпаPresenterProvider)
        {
            this.нпаPresenterProvider = нпаPresenterProvider;
            // The control exists only after Ограничение was called for the foreign-goods ban.
            // Until then, the provider is only stored for use at creation time.
            GetТребованияПоСтатье14Control()?.SetНПАPresenter(this.нпаPresenterProvider);
        }

        private ТребованиеПоСтатье14Control GetТребованияПоСтатье14Control()
        {
            // The control is found by the same enum-derived name Ограничение assigns. The type
            // check keeps a differently typed control with that name from being returned.
            var name = Ограничения.ЗапретНаИностранныеТовары.ToString();
            if (this.ограниченияPanel.Controls.ContainsKey(name) &&
                this.ограниченияPanel.Controls[name] is ТребованиеПоСтатье14Control)
            {
                // The `as` cast cannot yield null here, because the type was checked in the
                // condition.
                return this.ограниченияPanel.Controls[name] as ТребованиеПоСтатье14Control;
            }

            return null;
        }

        /// <summary>
        /// Sources are yielded in this order: nested requirements, then top-level requirements,
        /// then plain restrictions. The structured restriction is included only if it is an
        /// AutoCompleteТребованиеDataSource.
        /// </summary>
        public IEnumerable<IAutoCompleteDataSource> GetAutoCompleteDataSources()
        {
            // OfType skips any control in the panel of another type. The iterator is lazy, so the
            // panels are read when the result is enumerated, not when the method is called.
            foreach (var c in this.nestedRequirementsPanelControl.Controls.OfType<AutoCompleteТребованиеDataSource>())
                yield return c;
            foreach (var c in this.requirementsPanelControl.Controls.OfType<AutoCompleteТребованиеDataSource>())
                yield return c;
            foreach (var c in this.ограниченияPanel.Controls.OfType<AutoCompleteТребованиеDataSource>())
                yield return c;
        }

        /// <summary>
        /// Each enumeration starts a fresh pass over the panels and reflects their contents at that
        /// moment.
        /// </summary>
        public IEnumerator<IAutoCompleteDataSource> GetEnumerator() { return this.GetAutoCompleteDataSources().GetEnumerator(); }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return this.GetAutoCompleteDataSources().GetEnumerator(); }

        /// <summary>
        /// Focus moves to the scroll panel on hover only when nothing is focused or the layout
        /// control itself holds focus. This way an editor the user is typing in keeps focus.
        /// </summary>
        private void ActivateТребованияPanel()
        {
            // The comparison is by the designer name of the layout control, so focus held by any
            // named child editor blocks the move.
            if (ActiveControl == null || ActiveControl.Name == nameof(layoutControl))
            {
                this.требованияPanel.Select();
            }
        }

        /// <summary>
        /// Checked is copied from the child's args, so listeners receive the new tick state
        /// together with the requirement that changed.
        /// </summary>
        private void OnТребованиеValueChanged(object sender, ТребованиеControlEventArgs args, Требования требование)
        {
            // The child control is passed on as sender, whereas OnValueChanged passes this view.
            SelectedItemsChanged(sender, new ПреимуществаТребованияЗапретыEventArgs
            {
                Checked = args.Checked,
                Требование = требование
            });
        }

        /// <summary>
        /// Preferences and restrictions subscribe their SelectChanged here. Requirements use
        /// OnТребованиеValueChanged instead.
        /// </summary>
        private void OnValueChanged(object sender, EventArgs args)
        {
            // The args carry no requirement and Checked stays at its default. Listeners must treat
            // this as a general change, not a specific requirement being toggled.
            SelectedItemsChanged(this, new ПреимуществаТребованияЗапретыEventArgs());
        }

        /// <summary>
        /// Only the Selected flags are cleared. Values, visibility and the enabled list are left as
        /// they are.
        /// </summary>
        public void Reset()
        {
            // ToList is needed because ForEach is defined on List, not on the Controls collection.
            this.преференцииPanel.Controls.OfType<ПреференцияControl>().ToList()
                .ForEach(x => x.Selected = false);
            this.GetRequirementControls().ToList()
                .ForEach(x => x.Selected = false);
            this.ограниченияPanel.Controls.OfType<ТребованиеControl>().ToList()
                .ForEach(x => x.Selected = false);
        }

        /// <summary>
        /// Only structured restriction controls are reset. If Ограничение was never called for the
        /// foreign-goods ban, the list is empty and nothing happens.
        /// </summary>
        public void ResetНПА()
        {
            this.ограниченияPanel.Controls.OfType<ТребованиеПоСтатье14Control>().ToList()
                .ForEach(x => x.ResetToDefault());
        }

        public void HideAll()
        {
            // After this, no control counts as shown until Show* is called for it, so every
            // GetSelected* result is empty.
            this.enabled.Clear();
            // Controls are hidden, not removed, so a later Show* call can restore them with their
            // values intact.
            this.преференцииPanel.Controls.OfType<ПреференцияControl>().ToList()
                .ForEach(x => x.Hide());
            this.GetRequirementControls().ToList()
                .ForEach(x => x.Hide());
            this.ограниченияPanel.Controls.OfType<ТребованиеControl>().ToList()
                .ForEach(x => x.Hide());
        }

        public void SortNestedRequirements()
        {
            // Only the nested panel is reordered. Top-level requirements keep their creation
            // order.
            var controls = nestedRequirementsPanelControl.Controls.OfType<ТребованиеControl>().ToList();
            // Selected controls sort after unselected ones. Within each group the enum order is
            // reversed. With Dock = Top, WinForms docks from the end of the Controls collection
            // first, so the last control ends up topmost. The result is that selected requirements
            // appear above unselected ones, and within each group lower enum values appear higher.
            controls.Sort((a, b) =>
            {
                if (a.Selected && !b.Selected)
                    return 1;

                if (!a.Selected && b.Selected)
                    return -1;

                // Example: tags 1 and 3 are selected and 2 is not. The unselected 2 sorts first,
                // then the selected ones in descending order, giving 3 and 1. The collection
                // becomes [2, 3, 1], docking starts from the end, and the screen shows 1, 3, 2
                // from top to bottom.
                return -((Требования)a.Tag).CompareTo((Требования)b.Tag);
            });

            // Layout is suspended while the collection is cleared and refilled, so the panel lays
            // out once instead of once per control.
            this.BeginUpdate();
            // Every control is re-docked to Top because the order in the collection alone decides
            // the on-screen stacking.
            controls.ForEach(x => x.Dock = DockStyle.Top);
            // Clear removes the controls without disposing them, so the same instances can be
            // added back on the next line.
            this.nestedRequirementsPanelControl.Controls.Clear();
            // AddRange keeps array order, so each control's index in the collection matches its
            // position in the sorted list.
            this.nestedRequirementsPanelControl.Controls.AddRange(controls.ToArray());
            this.EndUpdate();

        }

        /// <summary>
        /// Creates one requirement control, places it in the chosen panel and returns it so the
        /// caller can configure it further. commentMaxLength defaults to 2000, and needReqValue
        /// shows the numeric requirement-value field.
        /// </summary>
        public IТребованиеControl Требование(Требования требование, bool hasNested, string label,
            bool isNested = false, int commentMaxLength = 2000, bool needReqValue = false)
        {
            var control = new AutoCompleteТребованиеDataSource
            {
                RequirementValueVisible = needReqValue
            };

            if (hasNested)
            {
                // The extra left padding is applied only to requirements that have nested items
                // below them.
                control.CommentLeftPadding = 27;
            }

            control.Dock = DockStyle.Top;

            control.Description = label;
            control.Tag = требование;
            // Every lookup below (ContainsKey, indexer) finds controls by this name, so each enum
            // value may be created only once per panel.
            control.Name = требование.ToString();
            control.CommentMaxLength = commentMaxLength;
            control.LinkClicked += this.ControlOnLinkClicked;
            // The enum value is captured per control so the handler reports which requirement
            // changed without reading Tag.
            control.SelectChanged += (s, a) => this.OnТребованиеValueChanged(s, a, требование);
            control.MouseEnter += (sender, args) =>
                this.ActivateТребованияPanel();
            // A new control counts as shown straight away, so once ticked it appears in
            // GetSelectedТребования without a ShowТребование call.
            this.enabled.Add(control);
            // BringToFront moves the control to index 0, which is docked last. Each new control
            // therefore appears below those created earlier, and items show in creation order.
            control.BringToFront();

            // Nested controls go into the panel that SortNestedRequirements reorders and that the
            // designer gives a 30 px left padding.
            if (isNested)
            {
                this.nestedRequirementsPanelControl.Controls.Add(control);
            }
            else
            {
                this.requirementsPanelControl.Controls.Add(control);
            }
            return control;
        }

        /// <summary>
        /// range is passed to the ПреференцияControl constructor. The value input starts as None.
        /// </summary>
        public IПреференцияControl Преференция(Преференции преференция, string label, int[] range)
        {
            var control = new ПреференцияControl(range)
            {
                Dock = DockStyle.Top,
                ValueInput = ПреференцияControlValueInput.None,
                Description = label,
                Tag = преференция,
                Name = преференция.ToString(),
            };
            control.LinkClicked += this.ControlOnLinkClicked;
            // A tick change is reported twice: SelectChanged raises a detail-free
            // SelectedItemsChanged, and CheckedChanged goes to Presenter with its own args.
            control.SelectChanged += this.OnValueChanged;
            control.CheckedChanged += Control_CheckedChanged;
            this.преференцииPanel.Controls.Add(control);
            this.enabled.Add(control);
            // As with requirements, BringToFront makes preferences appear top to bottom in
            // creation order.
            control.BringToFront();

            return control;
        }

        private void Control_CheckedChanged(object sender, ПреференцияCheckedEventArgs e)
        {
            // Presenter must be assigned before any preference checkbox can change, or this
            // throws.
            Presenter.ПреференцияChecked(e);
        }

        /// <summary>
        /// Both branches name, tag, register and bring forward the control in the same way. They
        /// differ only in control type, docking and whether the value field can be edited.
        /// </summary>
        public IТребованиеControl Ограничение(Ограничения ограничение, string label)
        {
            // Only this restriction gets the structured control with the regulatory-act list. It
            // fills the panel instead of stacking, and its value field is disabled because its
            // content comes from the list.
            if (ограничение == Ограничения.ЗапретНаИностранныеТовары)
            {
                var control = new ТребованиеПоСтатье14Control()
                {
                    Dock = DockStyle.Fill,
                    ValueEnabled = false,
                    Description = label,
                    Tag = ограничение,
                    Name = ограничение.ToString()
                };
                control.LinkClicked += this.ControlOnLinkClicked;
                control.SelectChanged += this.OnValueChanged;
                // The provider is read when this runs, so it is null here if SetНПАPresenter has
                // not been called yet. SetНПАPresenter also pushes the provider to an already
                // created control, so either call order reaches the control.
                control.SetНПАPresenter(нпаPresenterProvider);
                this.ограниченияPanel.Controls.Add(control);
                this.enabled.Add(control);
                control.BringToFront();
                return control;
            }
            else
            {
                var control = new AutoCompleteТребованиеDataSource()
                {
                    Dock = DockStyle.Top,
                    ValueEnabled = true,
                    Description = label,
                    Tag = ограничение,
                    Name = ограничение.ToString(),
                };
                control.LinkClicked += this.ControlOnLinkClicked;
                control.SelectChanged += this.OnValueChanged;
                this.ограниченияPanel.Controls.Add(control);
                this.enabled.Add(control);
                control.BringToFront();
                return control;
            }
        }

        private void ControlOnLinkClicked(object sender, EventArgs eventArgs)
        {
            if (this.LinkClicked == null)
                return;

            // Every subscription to this handler is on a Control made by the factory methods, so
            // the cast holds for all of them.
            Control control = (Control)sender;
            // The control's Tag, which is its enum value, identifies which item's link was
            // clicked.
            this.LinkClicked(this, new LinkClickedArgs(control.Tag));
        }

        /// <summary>
        /// Ticks the preference and stores both its numeric and text values. Visibility and the
        /// enabled list are not touched, so a hidden preference set here appears only in
        /// GetПреференцииWithValue.
        /// </summary>
        public void SetПреференция(Преференции преференция, int? value, string stringValue)
        {
            string key = преференция.ToString();
            // An unknown key is ignored silently. The preference must have been created by
            // Преференция first.
            if (this.преференцииPanel.Controls.ContainsKey(key))
            {
                var control = (ПреференцияControl)this.преференцииPanel.Controls[key];
                control.Selected = true;
                control.Value = value;
                control.StringValue = stringValue;
            }
        }

        /// <summary>
        /// reqValue defaults to null, so a call without it also clears any requirement value set
        /// earlier.
        /// </summary>
        public void SetТребование(Требования требование, string content, decimal? reqValue = null)
        {
            string key = требование.ToString();
            var control = this.GetRequirementControl(key);
            // A null result means the requirement was never created, and the call then does
            // nothing.
            if (control != null)
            {
                control.Selected = true;
                control.Value = content;
                control.RequirementValue = reqValue;
            }
        }

        public void ClearТребование(Требования требование)
        {
            string key = требование.ToString();
            var control = this.GetRequirementControl(key);
            if (control != null)
            {
                control.Selected = false;
                // RequirementValue is not cleared here, unlike in SetТребование.
                control.Value = null;
            }
        }

        /// <summary>
        /// For the structured control only Selected is set and content is not used. Its list comes
        /// from SetНПА instead.
        /// </summary>
        public void SetОграничение(Ограничения ограничение, string content)
        {
            string key = ограничение.ToString();
            if (this.ограниченияPanel.Controls.ContainsKey(key))
            {

                if (this.ограниченияPanel.Controls[key] is ТребованиеControl)
                {
                    var control = (ТребованиеControl)this.ограниченияPanel.Controls[key];
                    control.Selected = true;
                    control.Value = content;
                }
                else if (this.ограниченияPanel.Controls[key] is ТребованиеПоСтатье14Control)
                {
                    ((ТребованиеПоСтатье14Control)this.ограниченияPanel.Controls[key]).Selected = true;
                }
            }
        }

        /// <summary>
        /// Select followed by ToList makes a new list, so later adds or removes on the caller's
        /// list do not reach the control. The items themselves are shared. Nothing happens if the
        /// foreign-goods control has not been created.
        /// </summary>
        public void SetНПА(List<НпаПоСтатье14Base> list, string textValue)
        {
            var name = Ограничения.ЗапретНаИностранныеТовары.ToString();
            if (this.ограниченияPanel.Controls.ContainsKey(name) &&
                this.ограниченияPanel.Controls[name] is ТребованиеПоСтатье14Control)
            {
                ((ТребованиеПоСтатье14Control)this.ограниченияPanel.Controls[name]).СписокНПАValue
                    = list.Select(x => x).ToList();
            }
        }

        /// <summary>
        /// The result is lazy, so the filters run against control state at each enumeration.
        /// Example: a preference ticked and then hidden with HideПреференция is left out here but
        /// still returned by GetПреференцииWithValue.
        /// </summary>
        public IEnumerable<PreferenceInfo> GetSelectedПреференции()
        {
            return
                this.преференцииPanel.Controls.OfType<ПреференцияControl>()
                    .Where(x => x.Selected)
                    .Where(x => enabled.Contains(x))
                    .Select(x => new PreferenceInfo
                    {
                        Преференция = (Преференции)x.Tag,
                        Value = x.Value,
                        StringValue = x.StringValue
                    });
        }

        /// <summary>
        /// This ignores visibility and returns every ticked preference, including hidden ones.
        /// </summary>
        public IEnumerable<PreferenceInfo> GetПреференцииWithValue()
        {
            return
                this.преференцииPanel.Controls.OfType<ПреференцияControl>()
                    .Where(x => x.Selected)
                    .Select(x => new PreferenceInfo
                    {
                        Преференция = (Преференции)x.Tag,
                        Value = x.Value,
                        StringValue = x.StringValue
                    });
        }

        /// <summary>
        /// Order follows GetRequirementControls: nested requirements first, in their collection
        /// order (the sorted order once SortNestedRequirements has run), then top-level ones.
        /// </summary>
        public IEnumerable<RequirementInfo> GetSelectedТребования()
        {
            return
                this.GetRequirementControls()
                    .Where(x => x.Selected)
                    .Where(x => enabled.Contains(x))
                    .Select(x => new RequirementInfo
                    {
                        Требование = (Требования)x.Tag,
                        Content = x.Value,
                        ReqValue = x.RequirementValue
                    });
        }

        /// <summary>
        /// Same order and shape as GetSelectedТребования, without the enabled filter.
        /// </summary>
        public IEnumerable<RequirementInfo> GetТребованияWithValue()
        {
            return
                this.GetRequirementControls()
                    .Where(x => x.Selected)
                    .Select(x => new RequirementInfo
                    {
                        Требование = (Требования)x.Tag,
                        Content = x.Value,
                        ReqValue = x.RequirementValue
                    });
        }

        /// <summary>
        /// Plain restrictions come first, followed by the structured one as
        /// RestrictionsState14Info.
        /// </summary>
        public IEnumerable<RestrictionsInfo> GetSelectedОграничения()
        {
            // Concat compiles only because RestrictionsState14Info derives from RestrictionsInfo.
            // Callers have to test the runtime type to reach StructuredContent.
            return
                this.ограниченияPanel.Controls.OfType<ТребованиеControl>()
                    .Where(x => x.Selected)
                    .Where(x => enabled.Contains(x))
                    .Select(x => new RestrictionsInfo
                    {
                        Ограничение = (Ограничения)x.Tag,
                        Content = x.Value
                    })
                .Concat(this.ограниченияPanel.Controls.OfType<ТребованиеПоСтатье14Control>()
                    .Where(x => x.Selected)
                    .Where(x => enabled.Contains(x))
                    .Select(x => new RestrictionsState14Info
                    {
                        Ограничение = (Ограничения)x.Tag,
                        StructuredContent = x.СписокНПАValue,
                    }));
        }

        /// <summary>
        /// This only hides the layout group. The restriction controls and the enabled list stay as
        /// they are, so ticked restrictions are still reported by GetSelectedОграничения.
        /// </summary>
        public void SetЗапретыVisible(bool visible)
        {
            this.layoutControlGroupОграничения.SetVisible(visible);
        }


        /// <summary>
        /// Same order as GetSelectedОграничения, plain restrictions first, but hidden ticked
        /// controls are included.
        /// </summary>
        public IEnumerable<RestrictionsInfo> GetОграниченияWithValue()
        {
            return
                this.ограниченияPanel.Controls.OfType<ТребованиеControl>()
                    .Where(x => x.Selected)
                    .Select(x => new RestrictionsInfo
                    {
                        Ограничение = (Ограничения)x.Tag,
                        Content = x.Value
                    })
                    .Concat(this.ограниченияPanel.Controls.OfType<ТребованиеПоСтатье14Control>()
                        .Where(x => x.Selected)
                        .Select(x => new RestrictionsState14Info
                        {
                            Ограничение = (Ограничения)x.Tag,
                            StructuredContent = x.СписокНПАValue,
                        }));
        }

        /// <summary>
        /// Returns null when the structured control was never created, is unticked, or has been
        /// removed from the enabled list by HideОграничение or HideAll.
        /// </summary>
        public RestrictionsState14Info GetSelectedНПА()
        {
            return this.ограниченияPanel.Controls.OfType<ТребованиеПоСтатье14Control>()
                .Where(x => x.Selected)
                .Where(x => enabled.Contains(x))
                .Select(x => new RestrictionsState14Info
                {
                    Ограничение = (Ограничения) x.Tag,
                    StructuredContent = x.СписокНПАValue,
                }).FirstOrDefault();
        }

        /// <summary>
        /// Makes the control visible and counts it as shown again, so a tick it kept while hidden
        /// shows up once more in GetSelectedТребования. An unknown requirement is ignored.
        /// </summary>
        public void ShowТребование(Требования требования)
        {
            var key = требования.ToString();
            var control = this.GetRequirementControl(key);
            if (control != null)
            {
                control.Show();
                // A control that is already listed is not added again, so a single Remove always
                // takes it out of the list.
                if (!this.enabled.Contains(control))
                    this.enabled.Add(control);
            }
        }

        /// <summary>
        /// The indexer returns a plain Control, which is all that Show and the enabled list need,
        /// so no cast is done.
        /// </summary>
        public void ShowПреференция(Преференции преференции)
        {
            var key = преференции.ToString();
            if (this.преференцииPanel.Controls.ContainsKey(key))
            {
                var control = this.преференцииPanel.Controls[key];
                control.Show();
                if (!this.enabled.Contains(control))
                    this.enabled.Add(control);
            }
        }

        /// <summary>
        /// Works for both the plain and the structured restriction, because both are looked up by
        /// enum name in the same panel.
        /// </summary>
        public void ShowОграничение(Ограничения ограничение)
        {
            string key = ограничение.ToString();
            if (this.ограниченияPanel.Controls.ContainsKey(key))
            {
                var control = this.ограниченияPanel.Controls[key];
                control.Show();
                if (!this.enabled.Contains(control))
                    this.enabled.Add(control);
            }
        }

        /// <summary>
        /// Hiding keeps Selected, Value and RequirementValue. The control drops out of GetSelected*
        /// but still appears in *WithValue.
        /// </summary>
        public void HideТребование(Требования требования)
        {
            var key = требования.ToString();
            var control = this.GetRequirementControl(key);

            if (control != null)
            {
                control.Hide();
                this.enabled.Remove(control);
            }
        }

        /// <summary>
        /// Same rules as HideТребование, applied to the preferences panel.
        /// </summary>
        public void HideПреференция(Преференции преференции)
        {
            var key = преференции.ToString();
            if (this.преференцииPanel.Controls.ContainsKey(key))
            {
                var control = this.преференцииPanel.Controls[key];
                control.Hide();
                this.enabled.Remove(control);
            }
        }

        /// <summary>
        /// The outer scroll panel is suspended before the nested panel and this control.
        /// </summary>
        public void BeginUpdate()
        {
            // Each call must be paired with EndUpdate. SortNestedRequirements wraps its rebuild of
            // the collection in this pair.
            this.требованияPanel.SuspendLayout();
            this.nestedRequirementsPanelControl.SuspendLayout();
            SuspendLayout();
        }

        public void EndUpdate()
        {
            // The nested panel resumes first so that its auto-sized height is final before the
            // outer panel performs its layout.
            this.nestedRequirementsPanelControl.ResumeLayout();
            // Resuming without layout and then calling PerformLayout gives the scroll panel
            // exactly one explicit layout pass.
            this.требованияPanel.ResumeLayout(false);
            this.требованияPanel.PerformLayout();
            // Passing true lays this control out immediately, after both inner panels have
            // settled.
            ResumeLayout(true);
        }

        /// <summary>
        /// Only the single control is hidden. The restrictions group keeps its visibility, which
        /// SetЗапретыVisible controls.
        /// </summary>
        public void HideОграничение(Ограничения ограничение)
        {
            string key = ограничение.ToString();
            if (this.ограниченияPanel.Controls.ContainsKey(key))
            {
                var control = this.ограниченияPanel.Controls[key];
                control.Hide();
                this.enabled.Remove(control);
            }
        }

        /// <summary>
        /// Top-level requirements are searched before nested ones. The casts throw if a control of
        /// another type carries the same name.
        /// </summary>
        private ТребованиеControl GetRequirementControl(string key)
        {
            if (this.requirementsPanelControl.Controls.ContainsKey(key))
            {
                return (ТребованиеControl)this.requirementsPanelControl.Controls[key];
            }

            if (this.nestedRequirementsPanelControl.Controls.ContainsKey(key))
            {
                return (ТребованиеControl)this.nestedRequirementsPanelControl.Controls[key];
            }
            return null;
        }

        /// <summary>
        /// Nested requirements are yielded before top-level ones. Callers that depend on order get
        /// that sequence.
        /// </summary>
        private IEnumerable<ТребованиеControl> GetRequirementControls()
        {
            // Lazy like the other iterators, so both panels are read at enumeration time.
            foreach (var c in this.nestedRequirementsPanelControl.Controls.OfType<ТребованиеControl>())
                yield return c;

            foreach (var c in this.requirementsPanelControl.Controls.OfType<ТребованиеControl>())
                yield return c;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Components are disposed only on an explicit Dispose, not from the finalizer.
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout with two tabs. The first holds the preferences panel, fixed at 140 px
        /// high, above the collapsible restrictions group. The second holds the requirements scroll
        /// panel, which contains the top-level and nested panels. Both inner panels are docked Top
        /// and auto-sized. The top-level panel is added second, so it has the higher index, docks
        /// first and sits above the nested one.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.xtraTabControlПрефИОгр = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPageПреф = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControlПрефPageRoot = new DevExpress.XtraLayout.LayoutControl();
            this.ограниченияPanel = new DevExpress.XtraEditors.XtraScrollableControl();
            this.преференцииPanel = new DevExpress.XtraEditors.XtraScrollableControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroupОграничения = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupПреф = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.xtraTabPageReqs = new DevExpress.XtraTab.XtraTabPage();
            this.layoutControlReqsRoot = new DevExpress.XtraLayout.LayoutControl();
            this.требованияPanel = new DevExpress.XtraEditors.XtraScrollableControl();
            this.nestedRequirementsPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.requirementsPanelControl = new DevExpress.XtraEditors.PanelControl();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroupReqs = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlПрефИОгр)).BeginInit();
            this.xtraTabControlПрефИОгр.SuspendLayout();
            this.xtraTabPageПреф.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlПрефPageRoot)).BeginInit();
            this.layoutControlПрефPageRoot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupОграничения)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupПреф)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.xtraTabPageReqs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlReqsRoot)).BeginInit();
            this.layoutControlReqsRoot.SuspendLayout();
            this.требованияPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nestedRequirementsPanelControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.requirementsPanelControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupReqs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.xtraTabControlПрефИОгр);
            this.layoutControl.Dock = DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(622, 480, 660, 541);
            this.layoutControl.Root = this.layoutControlGroup;
            this.layoutControl.Size = new System.Drawing.Size(1034, 698);
            this.layoutControl.TabIndex = 0;
            this.layoutControl.Text = "layoutControl1";
            // 
            // xtraTabControlПрефИОгр
            // 
            this.xtraTabControlПрефИОгр.Location = new System.Drawing.Point(1, 1);
            this.xtraTabControlПрефИОгр.MaximumSize = new System.Drawing.Size(1200, 0);
            this.xtraTabControlПрефИОгр.MinimumSize = new System.Drawing.Size(825, 0);
            this.xtraTabControlПрефИОгр.Name = "xtraTabControlПрефИОгр";
            this.xtraTabControlПрефИОгр.SelectedTabPage = this.xtraTabPageПреф;
            this.xtraTabControlПрефИОгр.Size = new System.Drawing.Size(1016, 696);
            this.xtraTabControlПрефИОгр.TabIndex = 6;
            this.xtraTabControlПрефИОгр.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPageПреф,
            this.xtraTabPageReqs});
            // 
            // xtraTabPageПреф
            // 
            this.xtraTabPageПреф.Controls.Add(this.layoutControlПрефPageRoot);
            this.xtraTabPageПреф.Name = "xtraTabPageПреф";
            this.xtraTabPageПреф.Size = new System.Drawing.Size(1010, 668);
            this.xtraTabPageПреф.Text = "Преференции и ограничения";
            // 
            // layoutControlПрефPageRoot
            // 
            this.layoutControlПрефPageRoot.Controls.Add(this.ограниченияPanel);
            this.layoutControlПрефPageRoot.Controls.Add(this.преференцииPanel);
            this.layoutControlПрефPageRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlПрефPageRoot.Location = new System.Drawing.Point(0, 0);
            this.layoutControlПрефPageRoot.Name = "layoutControlПрефPageRoot";
            this.layoutControlПрефPageRoot.OptionsView.UseDefaultDragAndDropRendering = false;
            this.layoutControlПрефPageRoot.Root = this.layoutControlGroup1;
            this.layoutControlПрефPageRoot.Size = new System.Drawing.Size(1010, 668);
            this.layoutControlПрефPageRoot.TabIndex = 6;
            this.layoutControlПрефPageRoot.Text = "layoutControl1";
            // 
            // ограниченияPanel
            // 
            this.ограниченияPanel.Location = new System.Drawing.Point(14, 218);
            this.ограниченияPanel.MinimumSize = new System.Drawing.Size(10, 10);
            this.ограниченияPanel.Name = "ограниченияPanel";
            this.ограниченияPanel.Size = new System.Drawing.Size(982, 436);
            this.ограниченияPanel.TabIndex = 5;
            // 
            // преференцииPanel
            // 
            this.преференцииPanel.Location = new System.Drawing.Point(14, 32);
            this.преференцииPanel.MaximumSize = new System.Drawing.Size(0, 140);
            this.преференцииPanel.MinimumSize = new System.Drawing.Size(0, 140);
            this.преференцииPanel.Name = "преференцииPanel";
            this.преференцииPanel.Size = new System.Drawing.Size(982, 140);
            this.преференцииPanel.TabIndex = 0;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupОграничения,
            this.layoutControlGroupПреф});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(1010, 668);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroupОграничения
            // 
            this.layoutControlGroupОграничения.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroupОграничения.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroupОграничения.ExpandButtonVisible = true;
            this.layoutControlGroupОграничения.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3});
            this.layoutControlGroupОграничения.Location = new System.Drawing.Point(0, 186);
            this.layoutControlGroupОграничения.Name = "layoutControlGroupОграничения";
            this.layoutControlGroupОграничения.Size = new System.Drawing.Size(1010, 482);
            this.layoutControlGroupОграничения.Text = "Ограничения";
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.ограниченияPanel;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(986, 440);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlGroupПреф
            // 
            this.layoutControlGroupПреф.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroupПреф.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroupПреф.ExpandButtonVisible = true;
            this.layoutControlGroupПреф.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2});
            this.layoutControlGroupПреф.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupПреф.Name = "layoutControlGroupПреф";
            this.layoutControlGroupПреф.Size = new System.Drawing.Size(1010, 186);
            this.layoutControlGroupПреф.Text = "Преференции";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.преференцииPanel;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(986, 144);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // xtraTabPageReqs
            // 
            this.xtraTabPageReqs.Controls.Add(this.layoutControlReqsRoot);
            this.xtraTabPageReqs.Name = "xtraTabPageReqs";
            this.xtraTabPageReqs.Size = new System.Drawing.Size(990, 648);
            this.xtraTabPageReqs.Text = "Требования";
            // 
            // layoutControlReqsRoot
            // 
            this.layoutControlReqsRoot.Controls.Add(this.требованияPanel);
            this.layoutControlReqsRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlReqsRoot.Location = new System.Drawing.Point(0, 0);
            this.layoutControlReqsRoot.Name = "layoutControlReqsRoot";
            this.layoutControlReqsRoot.OptionsView.UseDefaultDragAndDropRendering = false;
            this.layoutControlReqsRoot.Root = this.layoutControlGroup4;
            this.layoutControlReqsRoot.Size = new System.Drawing.Size(990, 648);
            this.layoutControlReqsRoot.TabIndex = 0;
            this.layoutControlReqsRoot.Text = "layoutControl1";
            // 
            // требованияPanel
            // 
            this.требованияPanel.Controls.Add(this.nestedRequirementsPanelControl);
            this.требованияPanel.Controls.Add(this.requirementsPanelControl);
            this.требованияPanel.Location = new System.Drawing.Point(14, 32);
            this.требованияPanel.Name = "требованияPanel";
            this.требованияPanel.Size = new System.Drawing.Size(962, 602);
            this.требованияPanel.TabIndex = 3;
            // 
            // nestedRequirementsPanelControl
            // 
            this.nestedRequirementsPanelControl.AutoSize = true;
            this.nestedRequirementsPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.nestedRequirementsPanelControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.nestedRequirementsPanelControl.Location = new System.Drawing.Point(0, 10);
            this.nestedRequirementsPanelControl.Margin = new System.Windows.Forms.Padding(0);
            this.nestedRequirementsPanelControl.MinimumSize = new System.Drawing.Size(0, 10);
            this.nestedRequirementsPanelControl.Name = "nestedRequirementsPanelControl";
            this.nestedRequirementsPanelControl.Padding = new System.Windows.Forms.Padding(30, 0, 0, 0);
            this.nestedRequirementsPanelControl.Size = new System.Drawing.Size(962, 10);
            this.nestedRequirementsPanelControl.TabIndex = 0;
            // 
            // requirementsPanelControl
            // 
            this.requirementsPanelControl.AutoSize = true;
            this.requirementsPanelControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.requirementsPanelControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.requirementsPanelControl.Location = new System.Drawing.Point(0, 0);
            this.requirementsPanelControl.Margin = new System.Windows.Forms.Padding(0);
            this.requirementsPanelControl.MinimumSize = new System.Drawing.Size(0, 10);
            this.requirementsPanelControl.Name = "requirementsPanelControl";
            this.requirementsPanelControl.Size = new System.Drawing.Size(962, 10);
            this.requirementsPanelControl.TabIndex = 1;
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup4.GroupBordersVisible = false;
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupReqs});
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup4.Size = new System.Drawing.Size(990, 648);
            this.layoutControlGroup4.TextVisible = false;
            // 
            // layoutControlGroupReqs
            // 
            this.layoutControlGroupReqs.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroupReqs.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroupReqs.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4});
            this.layoutControlGroupReqs.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupReqs.Name = "layoutControlGroupReqs";
            this.layoutControlGroupReqs.Size = new System.Drawing.Size(990, 648);
            this.layoutControlGroupReqs.Text = "Требования";
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.требованияPanel;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlItem4.Size = new System.Drawing.Size(966, 606);
            this.layoutControlItem4.Spacing = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlGroup
            // 
            this.layoutControlGroup.CustomizationFormText = "layoutControlGroup";
            this.layoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup.GroupBordersVisible = false;
            this.layoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.emptySpaceItem3});
            this.layoutControlGroup.Name = "Root";
            this.layoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup.Size = new System.Drawing.Size(1034, 698);
            this.layoutControlGroup.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.xtraTabControlПрефИОгр;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlItem1.Size = new System.Drawing.Size(1018, 698);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(1018, 0);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(16, 698);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 260);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(848, 216);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // ПреимуществаТребованияЗапретыView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.layoutControl);
            this.Name = "ПреимуществаТребованияЗапретыView";
            this.Size = new System.Drawing.Size(1034, 698);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlПрефИОгр)).EndInit();
            this.xtraTabControlПрефИОгр.ResumeLayout(false);
            this.xtraTabPageПреф.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlПрефPageRoot)).EndInit();
            this.layoutControlПрефPageRoot.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupОграничения)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupПреф)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.xtraTabPageReqs.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlReqsRoot)).EndInit();
            this.layoutControlReqsRoot.ResumeLayout(false);
            this.требованияPanel.ResumeLayout(false);
            this.требованияPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nestedRequirementsPanelControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.requirementsPanelControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupReqs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Scroll container for both requirement panels. Hovering over it, or over any requirement,
        /// can give it focus.
        /// </summary>
        private XtraScrollableControl требованияPanel;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
	    /// <summary>
	    /// Holds the plain restriction controls and at most one structured control, all found by
	    /// their enum name.
	    /// </summary>
	    private XtraScrollableControl ограниченияPanel;
	    /// <summary>
	    /// Auto-sized panel for nested requirements, indented by its designer left padding.
	    /// </summary>
	    private PanelControl nestedRequirementsPanelControl;
	    /// <summary>
	    /// Auto-sized panel for top-level requirements. GetRequirementControl searches it before
	    /// the nested panel.
	    /// </summary>
	    private PanelControl requirementsPanelControl;
	    /// <summary>
	    /// Kept at 140 px high by equal minimum and maximum sizes, so many preferences scroll
	    /// instead of growing the panel.
	    /// </summary>
	    private XtraScrollableControl преференцииPanel;
	    /// <summary>
	    /// Its width is held between 825 and 1200 px by its minimum and maximum sizes. A height of
	    /// zero in both leaves the height free.
	    /// </summary>
	    private DevExpress.XtraTab.XtraTabControl xtraTabControlПрефИОгр;
	    private DevExpress.XtraTab.XtraTabPage xtraTabPageПреф;
	    private DevExpress.XtraTab.XtraTabPage xtraTabPageReqs;
	    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
	    private DevExpress.XtraLayout.LayoutControl layoutControlПрефPageRoot;
	    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
	    /// <summary>
	    /// Shown or hidden by SetЗапретыVisible. It also has an expand button, so the user can
	    /// collapse it.
	    /// </summary>
	    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupОграничения;
	    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
	    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupПреф;
	    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
	    private DevExpress.XtraLayout.LayoutControl layoutControlReqsRoot;
	    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
	    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
	    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupReqs;
	    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
    }
}
