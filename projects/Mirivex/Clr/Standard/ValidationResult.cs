/*
 * Collects validation messages in one list, each tagged Error, Warning or Critical and carrying a
 * code, text and optional property name, and reports on them. The Add*, Assert* and merge methods
 * all end in AddItem(ValidationResultItem), which skips any item equal to one already held; the
 * static factories fill Items directly without that check. Errors, Warnings and the Has* checks
 * filter the same list, with Critical counted alongside Error. ErrorsToString, WarningsToString
 * and ToString render numbered, newline-joined text from it, and most adding methods return the
 * instance so calls can be chained.
 */
namespace Mirivex.Clr.Standard 
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class ValidationResult
    {
        public ValidationResult()
        {
            // Starts with an empty list, so a new result has no errors or warnings and every query
            // on it returns empty or false.
            this.Items = new List<ValidationResultItem>();
        }

        /// <summary>
        /// Settable from outside; the static factories replace it wholesale, and items placed here
        /// directly skip the duplicate check that AddItem applies.
        /// </summary>
        public List<ValidationResultItem> Items { get; set; }

        public IEnumerable<ValidationResultItem> Errors
        {
            get
            {
                // Deferred LINQ query: it reads Items each time it is enumerated, so items added
                // later show up, and adding to Items while enumerating this sequence throws.
                return this.Items.Where(x => x.ErrorType == ErrorType.Error || x.ErrorType == ErrorType.Critical);
            }
        }

        public IEnumerable<ValidationResultItem> Warnings
        {
            get
            {
                return this.Items.Where(x => x.ErrorType == ErrorType.Warning);
            }
        }

        public enum ErrorType
        {
            [System.ComponentModel.Description("Error")]
            Error,

            [System.ComponentModel.Description("Warning")]
            Warning,

            /// <summary>
            /// Counted as an error by Errors, HasErrors and ErrorsToString.
            /// </summary>
            [System.ComponentModel.Description("Critical")]
            Critical
        }

        /// <summary>
        /// Equality looks at ErrorCode, ErrorType and Message only, so two items that differ just
        /// in PropertyName count as the same.
        /// </summary>
        public class ValidationResultItem : IEquatable<ValidationResultItem>
        {
            /// <summary>
            /// Leaves ErrorType at the enum's default value Error, ErrorCode at 0 and Message null.
            /// </summary>
            public ValidationResultItem()
            {
            }

            /// <summary>
            /// Builds a separate instance with all four fields copied; a null item throws when its
            /// fields are read.
            /// </summary>
            public ValidationResultItem(ValidationResultItem item)
                : this(item.ErrorCode, item.Message, item.ErrorType)
            {
                this.PropertyName = item.PropertyName;
            }

            public ValidationResultItem(int errorCode, string message, ErrorType errorType)
            {
                this.ErrorCode = errorCode;
                this.Message = message;
                this.ErrorType = errorType;
            }

            public ErrorType ErrorType { get; set; }

            public int ErrorCode { get; set; }

            public string Message { get; set; }

            /// <summary>
            /// Имя свойства, которое связанно с ошибкой
            /// </summary>
            public string PropertyName { get; set; }

            public bool Equals(ValidationResultItem other)
            {
                return other != null && other.ErrorCode == this.ErrorCode &&
                       other.ErrorType == this.ErrorType && other.Message == this.Message;
            }

            public override bool Equals(object obj)
            {
                return this.Equals(obj as ValidationResultItem);
            }

            /// <summary>
            /// Uses only ErrorCode, which equal items always share, so hashing stays consistent
            /// with Equals.
            /// </summary>
            public override int GetHashCode()
            {
                return this.ErrorCode;
            }

            public override string ToString()
            {
                // For code 7, type Warning and message "Name empty" this yields "Warning Name
                // empty (7)".
                return string.Format("{0} {1} ({2})", this.ErrorType, this.Message, this.ErrorCode);
            }
        }

        /// <summary>
        /// Uses code 0 and formats the message through string.Format, so literal braces in the text
        /// must be doubled.
        /// </summary>
        public ValidationResult AddError(string errorMessageFormat, params object[] args)
        {
            return this.AddError(0, errorMessageFormat, args);
        }

        public ValidationResult AddError(int errorCode, string errorMessageFormat, params object[] args)
        {
            return AddItemFormat(errorCode, null, ErrorType.Error, errorMessageFormat, args);
        }

        public ValidationResult AddError(int errorCode, string propertyName, string errorMessageFormat, params object[] args)
        {
            return AddItemFormat(errorCode, propertyName, ErrorType.Error, errorMessageFormat, args);
        }

        /// <summary>
        /// Stores the text as given, with no string.Format call, so braces need no escaping; a call
        /// with only a message binds here rather than to the params overload.
        /// </summary>
        public ValidationResult AddError(string errorMessageFormat)
        {
            this.AddItem(0, errorMessageFormat, ErrorType.Error);
            return this;
        }

        public ValidationResult AddError(int errorCode, string errorMessageFormat)
        {
            this.AddItem(errorCode, errorMessageFormat, ErrorType.Error);
            return this;
        }

        public ValidationResult AddWarningFormat(string warningMessageFormat, params object[] args)
        {
            return this.AddItemFormat(0, null, ErrorType.Warning, warningMessageFormat, args);
        }

        public ValidationResult AddWarning(string warningMessageFormat)
        {
            this.AddItem(0, warningMessageFormat, ErrorType.Warning);
            return this;
        }

        public ValidationResult AddItemFormat(int errorCode, ErrorType errorType, string errorMessageFormat, params object[] args)
        {
            this.AddItem(errorCode, string.Format(errorMessageFormat, args), errorType);
            return this;
        }

        public ValidationResult AddItemFormat(int errorCode, string propertyName, ErrorType errorType, string errorMessageFormat, params object[] args)
        {
            this.AddItem(errorCode, string.Format(errorMessageFormat, args), errorType, propertyName);
            return this;
        }

        public ValidationResult AddItemFormat(int errorCode, ErrorType errorType, string errorMessageFormat)
        {
            this.AddItem(errorCode, errorMessageFormat, errorType);
            return this;
        }

        public void AddItem(string message, ErrorType type)
        {
            this.AddItem(0, message, type);
        }

        /// <summary>
        /// A coded message with no type given is a warning (the decree checks report their advice so).
        /// </summary>
        public void AddItem(int errorCode, string message)
        {
            this.AddItem(errorCode, message, ErrorType.Warning);
        }

        public void AddItem(int errorCode, string message, ErrorType type, string propertyName = null)
        {
            // PropertyName is set after construction because the three-argument constructor has no
            // parameter for it; null leaves the item tied to no property.
            var item = new ValidationResultItem(errorCode, message, type);
            item.PropertyName = propertyName;

            this.AddItem(item);
        }

        public void AddItem(ValidationResultItem item)
        {
            // Duplicates are found by a linear Contains search using Equals, so each add costs
            // time in proportion to the list length, and when two items differ only in
            // PropertyName the first one added is kept.
            if (!this.Items.Contains(item))
            {
                this.Items.Add(item);
            }
        }

        public ValidationResult AssertError(Func<bool> assertion, string errorMessageFormat, params object[] args)
        {
            // The error is added when the assertion returns true; a false result returns the
            // instance unchanged, and the delegate runs once either way.
            if (!assertion())
            {
                return this;
            }

            return this.AddError(errorMessageFormat, args);
        }

        public static ValidationResult Ok
        {
            get
            {
                // Builds a fresh instance on every read, so callers can add to it without touching
                // any other Ok result.
                return new ValidationResult();
            }
        }

        public ValidationResult ErrorsResult
        {
            get
            {
                // The copy holds the same item objects as this result, not clones, so editing an
                // item through either result changes both; warnings are left out.
                var result = new ValidationResult();

                foreach (var error in this.Errors)
                {
                    result.AddItem(error);
                }

                return result;
            }
        }

        public static ValidationResult Error(string message)
        {
            // Fills Items directly with one item of code 0 and no property name.
            return new ValidationResult()
            {
                Items = new List<ValidationResultItem>()
                        { new ValidationResultItem() { Message = message, ErrorType = ErrorType.Error } }
            };
        }

        public static ValidationResult Warning(string message)
        {
            return new ValidationResult()
            {
                Items = new List<ValidationResultItem>()
                        { new ValidationResultItem() { Message = message, ErrorType = ErrorType.Warning } }
            };
        }

        public static ValidationResult CreateErrors(IEnumerable<string> errors)
        {
            // Items go straight into the list without AddItem, so repeated strings stay as
            // separate entries; a null sequence throws from Select.
            return new ValidationResult() { Items = errors.Select(x => new ValidationResultItem() { Message = x, ErrorType = ErrorType.Error }).ToList() };
        }

        public static ValidationResult CreateWarnings(IEnumerable<string> warnings)
        {
            return new ValidationResult() { Items = warnings.Select(x => new ValidationResultItem() { Message = x, ErrorType = ErrorType.Warning }).ToList() };
        }

        public ValidationResult AssertWarning(Func<bool> assertion, string warningMessageFormat, params object[] args)
        {
            if (!assertion())
            {
                return this;
            }

            return this.AddWarningFormat(warningMessageFormat, args);
        }

        public bool HasErrors()
        {
            return Items.Any(x => x.ErrorType == ErrorType.Error || x.ErrorType == ErrorType.Critical);
        }

        public bool HasWarnings()
        {
            return Items.Any(x => x.ErrorType == ErrorType.Warning);
        }

        public bool HasErrorsOrWarnings()
        {
            // Checked in order, so HasWarnings runs only when there are no errors.
            return this.HasErrors() || this.HasWarnings();
        }

        /// <summary>
        /// Добавляет в текущий результат проверок результат другой. Все элементы (ошибки/предупреждения) нового результата, будут добавлены
        /// к ошибкам/предупреждениям текущего результата. Иными словами, текущий результат изменяется.
        /// </summary>
        /// <param name="validationResult">Результат проверок,</param>
        public ValidationResult AddFromAnotherValidationResult(ValidationResult validationResult)
        {
            // An empty prefix leaves copied messages as they were, except that a null Message
            // becomes an empty string after concatenation.
            this.AddFromAnotherValidationResult(validationResult, "");

            return this;
        }

        /// <summary>
        /// Добавляет в текущий результат проверок результат другой. Все элементы (ошибки/предупреждения) нового результата, будут добавлены
        /// к ошибкам/предупреждениям текущего результата. Иными словами, текущий результат изменяется.
        /// </summary>
        /// <param name="validationResult">Результат проверок,</param>
        /// <param name="prefix">Префикс, который будет добавлен к сообщениям элементов нового результата, из которых состоит новый результат.</param>
        public void AddFromAnotherValidationResult(ValidationResult validationResult, string prefix)
        {
            this.AddFromAnotherValidationResult(validationResult.Items, prefix);
        }

        public void AddFromAnotherValidationResult(IEnumerable<ValidationResultItem> items, string prefix = "")
        {
            foreach (var item in items)
            {
                // Each item is cloned before the prefix is applied, so the source result's items
                // keep their text, and the duplicate check compares the prefixed message. Example:
                // prefix "Row 2: " with message "Code missing" stores "Row 2: Code missing".
                var i = new ValidationResultItem(item);
                i.Message = prefix + i.Message;
                this.AddItem(i);
            }
        }

        private string AddLine(string message, string line)
        {
            // Example: AddLine("", "x") gives "x", while AddLine("a", "x") gives "a", a newline,
            // then "x"; this keeps a newline off the start of the text.
            return (string.IsNullOrEmpty(message) ? string.Empty : message + Environment.NewLine) + line;
        }

        public string ErrorsToString()
        {
            return this.ItemsToString(ErrorType.Error);
        }

        public string WarningsToString()
        {
            // Lists only Warning items, numbered from 1 independently of the error list.
            return this.ItemsToString(ErrorType.Warning);
        }

        private string ItemsToString(ErrorType errorType)
        {
            // Example: items Error "a", Warning "b" and Critical " c " give "1. a" and "2. c" on
            // two lines for errors, and "1. b" for warnings.
            var i = 1;
            var message = string.Empty;

            foreach (var item in Items.Where(x => x.ErrorType == errorType || (errorType == ErrorType.Error && x.ErrorType == ErrorType.Critical)))
            {
                // Numbering counts only items of the requested type (Critical with Error), starting at 1; a null Message
                // throws on Trim.
                message = this.AddLine(message, i + ". " + item.Message.Trim());
                i++;
            }

            return message;
        }

        public override string ToString()
        {
            var message = string.Empty;

            if (this.HasErrors())
            {
                // The header is written only when errors exist, so a result with no items renders
                // as an empty string.
                message = this.AddLine(message, "Ошибки:");
                message = this.AddLine(message, this.ErrorsToString());
            }

            if (this.HasWarnings())
            {
                // This newline plus the one AddLine inserts leaves a blank line between the error
                // block and the warnings header; with no errors the warnings header starts the
                // text.
                message = string.IsNullOrEmpty(message) ? message : message + Environment.NewLine;
                message = this.AddLine(message, "Предупреждения:");
                message = this.AddLine(message, this.WarningsToString());
            }

            return message;
        }
    }
}
