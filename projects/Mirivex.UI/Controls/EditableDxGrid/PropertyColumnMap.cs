/*
 * Binds a grid column to a property or field reached through a member-expression path on the row
 * object, reading and writing it by reflection. ReadOnly combines an explicit flag with whether
 * the final member can be written. NotNull turns on a required-value check in Validate, and
 * initial cell values come from defaultValueFunc.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Controls.EditableDxGrid.ColumnDataAdapters;
using Mirivex.UICommon;

namespace Mirivex.Controls.EditableDxGrid
{
    internal class PropertyColumnMap<TDomain, TField> : IPropertyColumnMap<TDomain> where TDomain : class
    {
        private readonly Expression<Func<TDomain, TField>> member;
        private readonly Func<TField> defaultValueFunc;
        private readonly bool hasSetter;
        private bool notNull;
        private bool readOnly;
        private readonly string columnCaption;

        public bool ReadOnly
        {
            // Clearing the flag cannot make a member without a setter editable; DomainObjectRow
            // skips read-only maps when writing.
            get { return readOnly || !this.hasSetter; }
            set { readOnly = value; }
        }

        public string ColumnCaption
        {
            get { return columnCaption; }
        }

        public PropertyColumnMap(string columnCaption, Expression<Func<TDomain, TField>> member)
            : this(columnCaption, member, () => default(TField))
        { }

        public PropertyColumnMap(string columnCaption, Expression<Func<TDomain, TField>> member, Func<TField> defaultValueFunc)
        {
            this.columnCaption = columnCaption;
            this.member = member;
            this.defaultValueFunc = defaultValueFunc;
            hasSetter = HasSetter(member);
        }

        private bool HasSetter(Expression<Func<TDomain, TField>> expression)
        {
            // The last path entry is the member actually assigned; an empty path makes Last throw,
            // so the constructor needs a member expression.
            var memInfo = expression.GetMemberInfoPath().Last();
            var propertyInfo = memInfo as PropertyInfo;
            if (propertyInfo != null)
                return propertyInfo.CanWrite;
            // Only the member kind is checked, so fields count as writable, readonly fields
            // included.
            return memInfo is FieldInfo;
        }

        public IColumnValueState GetValueFromObject(TDomain domainObject)
        {
            return new ColumnValueState<TField>((TField)ReflectionHelper.GetPropertyOrFieldValue(domainObject, member.GetMemberInfoPath()));
        }

        public IColumnValueState GetInitValue()
        {
            return new ColumnValueState<TField>(defaultValueFunc());
        }

        public void SetValueToObject(TDomain domainObject, object correctValue)
        {
            ReflectionHelper.SetPropertyOrFieldValue(domainObject, member.GetMemberInfoPath(), correctValue);
        }

        public MemberInfo GetMemberInfo()
        {
            // Returns the first path entry, while HasSetter looks at the last one;
            // DomainObjectRow.SetProperty matches columns on this value.
            return member.GetMemberInfoPath().FirstOrDefault();
        }

        public void NotNull()
        {
            notNull = true;
        }

        public ValidationResult Validate(object cellValue)
        {
            // Only null is rejected, and only after NotNull has been called; any non-null value
            // passes.
            if (notNull && Equals(cellValue, null))
                return new ValidationResult().AddError("Поле должно быть заполнено.");

            return ValidationResult.Ok;
        }
    }
}
