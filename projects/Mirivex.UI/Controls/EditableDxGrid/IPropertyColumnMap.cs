/*
 * Column map bound to a property: a read-only flag, writing a value back, the member info, cell
 * value validation and not-null marking.
 */
using System.Reflection;
using Mirivex.Clr.Standard;

namespace Mirivex.Controls.EditableDxGrid {
	public interface IPropertyColumnMap<T> : IColumnMap<T> {
		bool ReadOnly { get; set; }
		void SetValueToObject(T domainObject, object correctValue);
		MemberInfo GetMemberInfo();
		ValidationResult Validate(object cellValue);
		void NotNull();
	}
}
