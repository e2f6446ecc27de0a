/*
 * Resolves dotted tag names against an object's properties by reflection, handing the rest of the
 * path to any nested IReportDataSource it meets. An unknown property makes Get throw
 * InvalidDataSourceTagException. Its message names the closest known tag, chosen from every
 * property path reachable in the object graph.
 */
using System;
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

        /// <summary>
        /// Returns null when any object along the path is null.
        /// </summary>
        public object Get(string name)
        {
            object value;

            try
            {
                value = GetPropertyValue(name);
            }
            catch (KeyNotFoundException ex)
            {
                // The candidate list is built only here, on failure, and building it calls every
                // reachable property getter.
                var bestMatch = StringHelper.FindBestMatchString(name, GetProperityMap());

                throw new InvalidDataSourceTagException($"Скорее всего была допущенна ошибка при редактировании шаблона.\n\n" +
                                                        $"Ближайший по написанию кандидат для метки {name}: {{{bestMatch}}}\n\n" +
                                                        $"Исправьте, пожалуйста, шаблон отчета, указав верную метку (список всех доступных меток указан в документации).\n\n" +
                                                        $"Дополнительно: Источник данных {_obj.GetType()}", ex);
            }

            if (value == null)
                return null;
            else
                return value;
        }

        /// <summary>
        /// Example: for Client.Address.City, each step reads one public property. If Client's value
        /// is an IReportDataSource, "Address.City" is passed to its Get. If Client's value is null,
        /// the method returns null before Address is looked up.
        /// </summary>
        private object GetPropertyValue(string name)
        {
            var path = name.Split('.');
            var currentObject = _obj;
            for (var i = 0; i < path.Length; i++)
            {
                if (currentObject == null)
                {
                    return null;
                }

                if (currentObject is IReportDataSource)
                {
                    var restPath = string.Join(".", path.Skip(i).ToArray());
                    return (currentObject as IReportDataSource).Get(restPath);
                }

                // The name is matched case-sensitively against public properties of the current
                // object's runtime type.
                var propInfo = currentObject.GetType().GetProperty(path[i]);
                if (propInfo == null)
                {
                    throw new KeyNotFoundException(name);
                }

                currentObject = propInfo.GetValue(currentObject, BindingFlags.GetProperty, null, null, null);
            }

            return currentObject;
        }

        private IEnumerable<string> GetProperityMap()
        {
            var handledReferences = new HashSet<object>();
            foreach (var property in GetProperityMap(_obj, handledReferences))
            {
                yield return property;
            }
        }

        /// <summary>
        /// Yields property paths for the object graph. handledReferences stops cycles, so an object
        /// reached by two paths is expanded only under the first. A nested IReportDataSource
        /// contributes the single name "*". Properties typed in System or System.* are listed but
        /// not expanded, and a custom-typed property yields its sub-paths first, such as
        /// Client.Name before Client.
        /// </summary>
        private IEnumerable<string> GetProperityMap(object currentObject, HashSet<object> handledReferences)
        {
            if (currentObject == null)
                yield break;

            if (handledReferences.Contains(currentObject))
                yield break;

            handledReferences.Add(currentObject);

            if (currentObject is IReportDataSource)
            {
                yield return "*";
                yield break;
            }

            var properties = currentObject.GetType().GetProperties();
            foreach (var pi in properties)
            {
                var propertyName = pi.Name;
                // The getter is called for every property, including system-typed ones that are
                // not expanded.
                var value = pi.GetValue(currentObject, BindingFlags.GetProperty, null, null, null);

                if (pi.PropertyType.Namespace != "System" && !pi.PropertyType.Namespace.StartsWith("System."))
                {
                    foreach (var subPropertyName in GetProperityMap(value, handledReferences))
                    {
                        yield return propertyName + "." + subPropertyName;
                    }
                }

                yield return propertyName;
            }
        }
    }
}
