/*
 * Adapts a ТребованиеControl into an autocomplete data source that keeps a history of entered
 * values, newest first. SetToolTips replaces the history, and UpdateAndGetToolTips moves the
 * current value to the front. Clicking the comment while the value is blank raises ShowToolTip
 * with formatted entries, and OnToolTipSelect writes the chosen entry back as Value by index.
 */
using System.ComponentModel;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Costs.Controls;
using Mirivex.Clr;
using Mirivex.UICommon;

namespace Costs.Presentation.View.Controls
{
    [ToolboxItem(false)]
    internal class AutoCompleteТребованиеDataSource : ТребованиеControl, IAutoCompleteDataSource
    {
        public event ObjectHandler<IList<object>> ShowToolTip = delegate { };

        private readonly List<string> toolTips = new List<string>();
        /// <summary>
        /// Character limit applied after newlines are removed.
        /// </summary>
        private readonly int maxToolTipLength = 150;

        public AutoCompleteТребованиеDataSource()
        {
            CommentClicked += OnClick;
        }

        public string LocationName { get; set; }

        public string AttributeName => Description;

        public Point ToolTipLocation
        {
            get
            {
                // Bottom-left corner converted to screen coordinates, so a list shown there opens
                // just below the control.
                var location = new Point(0, Height);
                return PointToScreen(location);
            }
        }

        public int CommentLeftPadding
        {
            get => commentPanel.Padding.Left;
            set
            {
                // Padding is a struct, so it is copied, changed and assigned back for the new left
                // padding to take effect.
                var padding = commentPanel.Padding;
                padding.Left = value;
                commentPanel.Padding = padding;
            }
        }
        public Control Control => this;

        public IEnumerable<object> UpdateAndGetToolTips()
        {
            var currentValue = Value;
            if (!currentValue.IsNullOrEmpty())
            {
                toolTips.Remove(currentValue);
                toolTips.Insert(0, currentValue);
            }

            // An earlier copy of the value is removed before it is inserted at the front, so the
            // stored list keeps a single entry for it.
            return RemoveEqualsByMaxLength(toolTips);
        }

        public void SetToolTips(IEnumerable<object> obj)
        {
            toolTips.Clear();
            var list = RemoveEqualsByMaxLength(obj.Cast<string>()).ToList();
            toolTips.AddRange(list);
        }
        
        public void OnToolTipSelect(object sender, ObjectEventArgs<int> eventArgs)
        {
            // An index past the end of the history sets the value to an empty string instead of
            // throwing.
            var value = toolTips.Count() > eventArgs.Value
                          ? toolTips[eventArgs.Value]
                          : "";
            Value = value;
        }

        private void OnClick(object sender, EventArgs eventArgs)
        {
            // Whitespace-only values count as blank here.
            if (string.IsNullOrWhiteSpace(Value))
                ShowToolTip(this, toolTips.Select(x => Format(x)).ToList<object>());
        }

        private string Format(string str)
        {
            // The length is taken before newlines are removed, so a 200-character entry longer
            // than the limit is shown trimmed with "(200 симв.)".
            int originalLegth = str.Length;
            str = str.RemoveAllNewLineCharacter();
            if (str.Length <= maxToolTipLength)
                return str;
            else
                return $"{str.TrimLength(maxToolTipLength)} ({originalLegth} симв.)";
        }



        private IEnumerable<string> RemoveEqualsByMaxLength(IEnumerable<string> data)
        {
            // Only exact duplicates are dropped, keeping the first occurrence so the newest-first
            // order holds.
            return data.Distinct();
        }

        #region IAutoCompleteDataSource

        int IAutoCompleteDataSource.Width => Width;

        #endregion
    }
}
