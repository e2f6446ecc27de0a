/*
 * Collects the settings of an editable grid for row type T: column maps keyed by caption, row
 * validators, row styles, and per-column conditions for disabling editors and showing columns. A
 * grid reads it by enumeration, which yields one map per column, and through Validate,
 * IsCellEditorDisabled, IsColumnVisible and GetRowStyle. Because it is enumerable and has Add
 * methods, it can be filled with a collection initializer that mixes column infos and row styles.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Mirivex.Clr;
using Mirivex.Clr.Collections;
using Mirivex.Clr.Standard;
using Mirivex.UICommon;

namespace Mirivex.Controls.EditableDxGrid
{
    /// <summary>
    /// Кофигурация GridControl.
    /// </summary>
    public class GridConfiguration<T> : IEnumerable<IColumnMap<T>>
    {
        public IEnumerable<IPropertyColumnMap<T>> PropertyMaps => columnInfos.Values.SelectWith(x => x.PropertyMap);

        public IEnumerable<ICalculativeMap<T>> CalculativeColumnMaps => columnInfos.Values.SelectWith(x => x.CalculativeMap);

        public List<ColumnStyle<T>> ColumnStyles { get; private set; }


        readonly AutoDictionary<string, ColumnMapInfo<T>> columnInfos = new AutoDictionary<string, ColumnMapInfo<T>>();
        List<ValidateItem<T>> validators = new List<ValidateItem<T>>();
        readonly List<RowStyle<T>> rowStyles = new List<RowStyle<T>>();
        /// <summary>
        /// Condition lists keyed by caption; a caption gets its list on first use.
        /// </summary>
        readonly Dictionary<string, List<Func<T, bool>>> disableCellConditions = new Dictionary<string, List<Func<T, bool>>>();
        readonly Dictionary<string, List<Func<bool>>> visibleColumnConditions = new Dictionary<string, List<Func<bool>>>();

        public GridConfiguration()
        {
            this.ColumnStyles = new List<ColumnStyle<T>>();
        }

        public void Add(ColumnMapInfo<T> info)
        {
            columnInfos.Add(info.Caption, info);
        }

        public void Remove(string caption)
        {
            columnInfos.Remove(caption);
        }

        public IEnumerator<IColumnMap<T>> GetEnumerator()
        {
            // Each column yields its property map, or its calculative map when it has no property
            // map.
            return columnInfos.Values.Select(x => (IColumnMap<T>)x.PropertyMap ?? x.CalculativeMap).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        public void AddValidator(Func<T, bool> validateFunc, string errorMessage)
        {
            validators.Add(new ValidateItem<T>(validateFunc, errorMessage));
        }

        /// <summary>
        /// Runs every validator with no short-circuit, so the result collects all failure messages,
        /// not only the first.
        /// </summary>
        public ValidationResult Validate(T obj)
        {
            var result = new ValidationResult();
            foreach (var validateItem in validators)
            {
                var checkResult = validateItem.Validate(obj);
                if (!checkResult.IsSuccess)
                    result.AddError(checkResult.FailMessage);
            }
            return result;
        }

        public void AddDisableCellCondition(string caption, Func<T, bool> condition)
        {
            if (!disableCellConditions.ContainsKey(caption))
                disableCellConditions.Add(caption, new List<Func<T, bool>>());
            disableCellConditions[caption].Add(condition);
            return;
        }

        public void AddVisibleCondition(string caption, Func<bool> condition)
        {
            if (!visibleColumnConditions.ContainsKey(caption))
                visibleColumnConditions.Add(caption, new List<Func<bool>>());
            visibleColumnConditions[caption].Add(condition);
            return;
        }

        /// <summary>
        /// Conditions combine with OR: a column with no conditions is visible, and a column whose
        /// conditions return false and true is still visible.
        /// </summary>
        public bool IsColumnVisible(string caption)
        {
            if (!visibleColumnConditions.ContainsKey(caption))
                return true;
            return visibleColumnConditions[caption].Any(x => x());
        }

        public void Add(RowStyle<T> style)
        {
            rowStyles.Add(style);
        }

        /// <summary>
        /// A null row is never disabled; otherwise any matching condition disables the editor.
        /// </summary>
        public bool IsCellEditorDisabled(string caption, T value)
        {
            if (value == null)
                return false;
            if (!disableCellConditions.ContainsKey(caption))
                return false;
            return disableCellConditions[caption].Any(x => x(value));
        }

        /// <summary>
        /// The earliest added style whose Condition holds wins, so the order of Add calls sets
        /// priority.
        /// </summary>
        public StyleInfo GetRowStyle(T value)
        {
            return rowStyles.FirstOrDefault(x => x.Condition(value)).With(x => x.Style);
        }
    }
}
