/*
 * Binds a grid column to one position of a collection that is reached through a member path on the
 * row object. Position means enumeration order, as read with ElementAt. Reading and writing both
 * pad a collection that is too short with defaultValueFunc results, so the element at index exists
 * afterwards. NotNull turns on a required-value check in Validate.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Controls.EditableDxGrid.ColumnDataAdapters;

namespace Mirivex.Controls.EditableDxGrid
{
    internal class CollectionElementColumnMap<TRow,TCollection,TElement> : IPropertyColumnMap<TRow> where TCollection : class, System.Collections.Generic.ICollection<TElement>
    {
        private readonly Expression<Func<TRow, TCollection>> collectionAccessor;
        private readonly int index;
        private readonly Func<TElement> defaultValueFunc;
        private bool notNull;
        private bool readOnly;
        private readonly string columnCaption;

        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; }
        }

        public string ColumnCaption
        {
            get { return columnCaption; }
        }

        public CollectionElementColumnMap(string columnCaption, Expression<Func<TRow, TCollection>> collectionAccessor, int index)
            : this(columnCaption, collectionAccessor, index, () => default(TElement))
        {
        }

        public CollectionElementColumnMap(string columnCaption, Expression<Func<TRow, TCollection>> collectionAccessor, int index, Func<TElement> defaultValueFunc)
        {
            this.columnCaption = columnCaption;
            this.collectionAccessor = collectionAccessor;
            this.defaultValueFunc = defaultValueFunc;
            this.index = index;
        }

        public IColumnValueState GetValueFromObject(TRow domainObject)
        {
            // Padding changes the domain object while it is read: with Count 1 and index 3, three
            // defaults are added before the element at position 3 is returned.
            var collection = (TCollection)ReflectionHelper.GetPropertyOrFieldValue(domainObject, collectionAccessor.GetMemberInfoPath());
            while (collection.Count() < index + 1)
                collection.Add(defaultValueFunc());

            return new ColumnValueState<TElement>(collection.ElementAt(index));
        }

        public IColumnValueState GetInitValue()
        {
            return new ColumnValueState<TElement>(defaultValueFunc());
        }

        public void SetValueToObject(TRow domainObject, object correctValue)
        {
            var collection = (TCollection)ReflectionHelper.GetPropertyOrFieldValue(domainObject, collectionAccessor.GetMemberInfoPath());
            
            // ICollection has no positional setter, so the collection is copied, cleared and
            // refilled; this replaces the element at index while the others keep their order.
            var els = new TElement[collection.Count];
            collection.CopyTo(els, 0);
            collection.Clear();
            for (var i = 0; i < els.Length; i++)
            {
                if (i == index)
                    collection.Add((TElement)correctValue);
                else
                    collection.Add(els[i]);
            }

            // Runs only when the collection had no slot at index: with Count 2 and index 4, two
            // defaults fill positions 2 and 3, then the value lands at position 4.
            if (collection.Count() <= index)
            {
                while (collection.Count() < index)
                    collection.Add(defaultValueFunc());

                collection.Add((TElement)correctValue);
            }
        }

        public MemberInfo GetMemberInfo()
        {
            // Returns the first entry of the member path; DomainObjectRow.SetProperty compares
            // against it to find this column.
            return collectionAccessor.GetMemberInfoPath().FirstOrDefault();
        }

        public void NotNull()
        {
            notNull = true;
        }

        public ValidationResult Validate(object cellValue)
        {
            if (notNull && Equals(cellValue, null))
                return new ValidationResult().AddError("Поле должно быть заполнено.");

            return ValidationResult.Ok;
        }
    }
}
