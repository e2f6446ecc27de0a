namespace Costs.Tools.ExcelImport
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;

    using Mirivex.Clr;

    /// <summary>
    /// Свойство в сущности типа T.
    /// </summary>
    public class ImportProperty<T> : IImportProperty
    {
        /// <summary>
        /// Имя свойства кототрое используется при проверке.
        /// </summary>
        public string MemberName { get; private set; }

        /// <summary>
        /// Имя колонки excel, которое используется при проверке полей.
        /// </summary>
        public string StaticName { get; private set; }

        /// <summary>
        /// Сообщение при проверке.
        /// </summary>
        public string ValidateMessage { get; private set; }

        /// <summary>
        /// Тип данных заголовочного поля.
        /// </summary>
        public Type Type
        {
            get { return typeof(T); }
        }

        /// <summary>
        /// Создает имэкземпляр <see cref="ImportProperty{T}"/>.
        /// </summary>
        public ImportProperty(string staticName, string memberName)
        {
            this.StaticName = staticName;
            this.MemberName = memberName;
        }

        /// <summary>
        /// Устанавливает свойство с именем MemberName в объекте экземпляром types с значением value.
        /// Значение Value конвертируется в тип свойства с помощью Convert.ChangeType().
        /// При конвертации might-be-decimal-value округляется до 2 знаков после запятой.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations", Justification = "Its important.")]
        public void SetProperty(object entityInstance, object value)
        {
            object convertedValue = null;
            // Null and whitespace-only strings skip conversion and set the member to null. A
            // non-nullable value-type member then cannot accept that null.
            if (!IsNull(value))
            {
                convertedValue = this.ConvertToType(value);
            }

            // Rounding is applied after conversion, so "2.345" stored in a decimal becomes 2.35,
            // and -2.345 becomes -2.35 because ties round away from zero.
            if (!IsNull(convertedValue) && IsRealType(convertedValue.GetType()))
            {
                convertedValue = this.RoundTo2signs(convertedValue);
            }

            ReflectionHelper.SetPropertyOrFieldValue(entityInstance, this.MemberName, convertedValue);
        }

        /// <summary>
        /// Устанавливает функцию Func и текст сообщения Message при возникновении ошибки.
        /// </summary>
        public void SetValidateInfo(Func<object, bool> func, string message)
        {
            this.validateFunc = func;
            this.ValidateMessage = message;
        }

        /// <summary>
        /// Устанавливает функциб от выдает ошибку если значение != null.
        /// Строка будет проверена на что она не состоит из пробелов.
        /// </summary>
        public void NotNull(string message)
        {
            // Whitespace-only strings count as empty. Other values pass when they are not null.
            this.SetValidateInfo(z => z is string ? !string.IsNullOrWhiteSpace(z as string) : z != null, message);
        }

        public bool Validate(object value)
        {
            if (this.validateFunc == null)
            {
                return true;
            }

            return this.validateFunc(value);
        }

        /// <summary>
        /// Конвертирует входные данные в тип свойства.
        /// </summary>
        private object ConvertToType(object value)
        {
            // For a nullable member, the value is converted to the underlying type, for example
            // int? to int.
            var propertyType = Nullable.GetUnderlyingType(this.Type) ?? this.Type;
            
            if (propertyType == value.GetType())
            {
                return value;
            }
            
            try
            {
                if (propertyType == typeof(bool))
                {
                    return this.ConvertToBool(value);
                }

                // Convert.ChangeType uses the current culture, so decimal separators in cell text
                // depend on the thread culture.
                return Convert.ChangeType(value, propertyType);
            }
            catch (Exception e)
            {
                // Only the three conversion failures become user warnings, and everything else
                // propagates.
                if (e is InvalidCastException || e is OverflowException || e is FormatException)
                {
                    throw new ImportPropertyConvertException(
                        string.Format(
                            "значение '{0}' не соотвествует типу данных поля '{1}'",
                            value,
                            this.MemberName));
                }
                
                throw;
            }
        }

        /// <summary>
        /// Float round.
        /// </summary>
        private object RoundTo2signs(object realValue)
        {
            if (realValue is decimal)
            {
                return Math.Round((decimal)realValue, 2, MidpointRounding.AwayFromZero);
            }
            if (realValue is double)
            {
                return Math.Round((double)realValue, 2, MidpointRounding.AwayFromZero);
            } 
            return realValue;
        }

        /// <summary>
        /// Функция которая вернет true, если проверка выполнена.
        /// При ложью результате будет выдано сообщение Message.
        /// </summary>
        private Func<object, bool> validateFunc { get; set; }

        /// <summary>
        /// Конвертирует строку в булево значение -- "да" := true, "нет" := false.
        /// </summary>
        private object ConvertToBool(object value)
        {
            // The match ignores case and surrounding spaces. Any other text, including "1" or
            // "true", fails conversion.
            string val = value.ToString().Trim().ToLower(CultureInfo.InvariantCulture);

            if (val == "да" || val == "yes")
            {
                return true;
            }

            if (val == "нет" || val == "no")
            {
                return false;
            }

            throw new FormatException();
        }

        private bool IsNull(object value)
        {
            if (value is string)
            {
                return string.IsNullOrWhiteSpace(value as string);
            }
            else
            {
                return value == null;
            }
        }

        private bool IsRealType(Type t)
        {
            return t == typeof (decimal) || t == typeof (double);
        }
    }
}
