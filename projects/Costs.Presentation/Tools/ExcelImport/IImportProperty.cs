/*
 * Declares one importable member. It has a name, a type, a setter on the entity instance, and a
 * validation rule with its message, including a not-null rule.
 */
using System;

namespace Costs.Tools.ExcelImport
{
    public interface IImportProperty
    {
        string MemberName { get; }
        string StaticName { get; }

        string ValidateMessage { get; }
        Type Type { get; }

        void SetProperty(object entityInstance, object value);
        void SetValidateInfo(Func<object, bool> func, string message);
        bool Validate(object value);
        void NotNull(string message);
    }
}
