/*
 * Resolves dotted tags against an object's public properties by reflection, one segment per step.
 * A null along the path gives null, and a nested IReportDataSource receives the rest of the tag.
 * An unknown property name becomes an InvalidDataSourceTagException that suggests a near match
 * from a map of every property path reachable from the root.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Mirivex.Clr;

namespace Mirivex.Excel
{
    public class ReflectionReportDataSource : IReportDataSource
    {
        private readonly object _obj;
        public ReflectionReportDataSource(object obj)
        {
            _obj = obj;
        }

        public object Get(string name)
        {
            object result;
            // Only KeyNotFoundException becomes the tag error; other exceptions from getters pass
            // through.
            try
            {
                result = GetPropertyValue(name);
            }
            catch(KeyNotFoundException)
            {
                var bestMatch = StringHelper.FindBestMatchString(name, GetProperityMap());
                throw new InvalidDataSourceTagException(
                    $@"Скорее всего была допущенна ошибка при редактировании шаблона.

Ближайший по написанию кандидат для метки {name}: {{{bestMatch}}}

Исправьте, пожалуйста, шаблон отчета, указав верную метку (список всех доступных меток указан в документации).

Дополнительно: Источник данных {_obj.GetType()}");
            }

            if (result == null)
                return null;

            return result;
        }

        private object GetPropertyValue(string name)
        {
            var properyNames = name.Split('.');

            object currentValue = _obj;

            for (var i = 0; i < properyNames.Length; i++)
            {
                // Example: for "Order.Client.Name" with Client null, the walk returns null rather
                // than throwing.
                if (currentValue == null)
                    return null;

                // Example: for "Data.x.y" where Data holds a data source, the next step calls
                // Data.Get("x.y").
                if (currentValue is IReportDataSource)
                {
                    var remainName = string.Join(".", properyNames.Skip(i).ToArray());
                    return (currentValue as IReportDataSource).Get(remainName);
                }

                // The lookup is by exact, case-sensitive name among public properties.
                var propertyInfo = currentValue.GetType().GetProperty(properyNames[i]);
                if (propertyInfo == null)
                    throw new KeyNotFoundException(name);

                currentValue = propertyInfo.GetValue(currentValue, BindingFlags.GetProperty, null, null, null);
            }

            return currentValue;
        }

        private IEnumerable<string> GetProperityMap()
        {
            // Visited objects are skipped, which ends reference cycles and lists each object's
            // properties only once.
            var проверенныеСсылки = new HashSet<object>();

            foreach (var property in GetProperityMap(_obj, проверенныеСсылки))
                yield return property;
        }

        private IEnumerable<string> GetProperityMap(object currentObject, HashSet<object> handledReferences)
        {
            if (currentObject == null)
                yield break;

            if (handledReferences.Contains(currentObject))
                yield break;

            handledReferences.Add(currentObject);
            if (currentObject is IReportDataSource)
            {
                // A nested data source can't be listed, so it adds "*" under its property path.
                yield return "*";
                yield break;
            }

            foreach (var propertyInfo in currentObject.GetType().GetProperties())
            {
                var propertyName = propertyInfo.Name;
                // Every getter runs while the map is built, even for values that are not descended
                // into.
                var propertyValue = propertyInfo.GetValue(currentObject, BindingFlags.GetProperty, null, null, null);

                // Properties typed outside the System namespaces are descended into first, so
                // "Client.Name" is yielded before "Client".
                if (propertyInfo.PropertyType.Namespace != "System" &&
                    !propertyInfo.PropertyType.Namespace.StartsWith("System."))
                {
                    foreach (var remainingProperty in GetProperityMap(propertyValue, handledReferences))
                        yield return propertyName + "." + remainingProperty;
                }

                yield return propertyName;
            }
        }
    }
}
