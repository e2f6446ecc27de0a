/*
 * Builds and maintains a vertical stack of item controls inside a WinForms container, one control
 * per data value, and reads the values back. Each SetItems call clears the container and disposes
 * the old controls. It then creates each new control through its own creator or the shared default
 * creator and places it below the previous one, using the configured margins and anchors. Every
 * created control's click is routed through the operator, which tells all other items before
 * calling the optional external handler. GetItems returns values only from controls that report
 * themselves valid.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Costs.Tools
{
    /// <summary>
    /// Pairs a value with an optional creator; when Creator is null, AddItem falls back to the
    /// operator's default creator.
    /// </summary>
    public class ContainerOperatorItemInfo<TItem, TControlItem>
    {
        public TItem Value { get; set; }
        public Func<TControlItem> Creator { get; set; }
    }


    public class ControlDesignerSettings
    {
        public Margins Margins { get; set; }
        public AnchorStyles Anchors { get; set; }

        public ControlDesignerSettings()
        {
            // Defaults are no top or left offset and a 5-pixel gap between stacked items;
            // anchoring to top, left and right lets items stretch with the container's width.
            Margins = new Margins() { Top = 0, Left = 0, BetweenItems = 5 };
            Anchors = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        }
    }


    public class ContainerOperator<TItem, TControlItem>
        where TControlItem: UserControl, IControlItem<TItem>
    {
        /// <summary>
        /// Pixels subtracted from the first item's width, leaving room at the container's right
        /// edge.
        /// </summary>
        private const int vertScrollWidth = 5;
        private readonly List<TControlItem> controlItems = new List<TControlItem>();
        private EventHandler controlClickHandler;
        private readonly Control containerControl;
        private readonly Func<TControlItem> controlItemDefaultCreator;
        private readonly ControlDesignerSettings controlDesignerSettings;
        private readonly Margins Margins;
        private readonly int defaultCount;

        public ContainerOperator(Control containerControl, Func<TControlItem> controlItemDefaultCreator, EventHandler controlClickHandler = null, ControlDesignerSettings controlDesignerSettings = null, int defaultCount = 1)
        {
            if (controlDesignerSettings == null)
            {
                controlDesignerSettings = new ControlDesignerSettings();
            }
            this.containerControl = containerControl;
            this.controlDesignerSettings = controlDesignerSettings;
            this.controlItemDefaultCreator = controlItemDefaultCreator;
            this.defaultCount = defaultCount;
            this.controlClickHandler = controlClickHandler;
            Margins = controlDesignerSettings.Margins;
            // The constructor already fills the container, so with the default count of 1 a single
            // empty item is shown before any SetItems call.
            SetDefaultItem();
        }

        public int GetOneControlItemsHeight()
        {
            // Builds a fresh control from the default creator only to read its height; e.g. height
            // 30 with a gap of 5 gives 35.
            return controlItemDefaultCreator().Height + Margins.BetweenItems;
        }

        public int GetControlItemsHeight()
        {
            // Assumes every item has the first item's height and needs at least one item. Example:
            // three items of height 30 with gap 5 give (30 + 5) * 3 = 105.
            return (controlItems[0].Height + Margins.BetweenItems) * controlItems.Count;
        }

        public void SetDefaultItem()
        {
            ClearItems();
            // Only a count of exactly 1 adds a placeholder holding default(TItem); any other value
            // leaves the container empty.
            if (defaultCount == 1)
            {
                AddItem(new ContainerOperatorItemInfo<TItem, TControlItem>() { Value = default(TItem) });
            }
        }

        /// <summary>
        /// Set available items in a view. All creating items by (controlItemCreator) method.
        /// </summary>
        public void SetItems(List<TItem> items)
        {
            // An empty list maps to an empty info list, which the overload turns into the default
            // item.
            SetItems(items.Select(z => new ContainerOperatorItemInfo<TItem, TControlItem> { Value = z, Creator = controlItemDefaultCreator }).ToList());
        }

        public void SetItems(List<ContainerOperatorItemInfo<TItem, TControlItem>> items)
        {
            // Null or empty input resets to the default state instead of leaving an empty
            // container.
            if (items == null || items.Count == 0)
            {
                SetDefaultItem();
                return;
            }

            ClearItems();
            foreach (var item in items)
            {
                AddItem(item);
            }
        }

        public List<TItem> GetItems()
        {
            // Controls whose IsValid is false are skipped, so the result can be shorter than the
            // number of shown controls.
            return controlItems.Where(z => z.IsValid).Select(z => z.Value).ToList();
        }

        private void ClearItems()
        {
            // The snapshot keeps the old controls so they can be disposed after they leave both
            // the list and the container.
            var removedItems = controlItems.ToList();
            controlItems.Clear();
            // Removes every child of the container, not only the ones this operator added.
            containerControl.Controls.Clear();
            foreach (var removedItem in removedItems)
            {
                removedItem.Dispose();
            }
            containerControl.Refresh();
        }

        private void SetDesignerProperties(TControlItem itemToAdd, TControlItem lastItem)
        {
            itemToAdd.Visible = true;
            if (lastItem == null)
            {
                // The first item sits at the top-left margin and spans the container width minus
                // the left margin and the scroll allowance, e.g. 300 - 0 - 5 = 295.
                itemToAdd.Width = containerControl.Width - Margins.Left - vertScrollWidth;
                itemToAdd.Location = new Point(Margins.Left, Margins.Top);
            }
            else
            {
                // Later items copy the previous width and start below it: a previous item at Y 0
                // with height 30 and a gap of 5 puts this one at Y 35.
                var posY = lastItem.Location.Y + lastItem.Height + Margins.BetweenItems;
                itemToAdd.Width = lastItem.Width;
                itemToAdd.Location = new Point(Margins.Left, posY);
            }
            itemToAdd.Anchor = controlDesignerSettings.Anchors;
        }

        private TControlItem GetLastItem()
        {
            return controlItems.LastOrDefault();
        }

        private void AddItem(ContainerOperatorItemInfo<TItem, TControlItem> item)
        {
            // Read before the new control joins the list; otherwise the new control would be its
            // own predecessor.
            var lastItem = GetLastItem();
            var itemToAdd = (item.Creator ?? controlItemDefaultCreator)();
            itemToAdd.Value = item.Value;
            SetControlClickHandler(itemToAdd);
            controlItems.Add(itemToAdd);
            containerControl.Controls.Add(itemToAdd);
            SetDesignerProperties(itemToAdd, lastItem);
        }
        
        private void SetControlClickHandler(TControlItem newItem)
        {
            newItem.OnControlClick += ControlClick;
        }

        private void ControlClick(object sender, EventArgs e)
        {
            // The cast requires the item itself to be the event's sender. Other items are notified
            // first, then the external handler runs.
            AlertAllAnother((TControlItem)sender);
            if (controlClickHandler != null)
            {
                controlClickHandler(sender, e);
            }
        }

        private void AlertAllAnother(TControlItem whoClickItem)
        {
            foreach (var item in controlItems)
            {
                // Reference comparison excludes only the clicked control; every other item
                // receives AnotherClick with it.
                if (item != whoClickItem)
                {
                    item.AnotherClick(whoClickItem);
                }
            }
        }
    }
}
