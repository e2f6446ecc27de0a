/*
 * Reads and writes object members by name or along a chain of MemberInfo objects, creates
 * instances through constructors of any visibility, and answers reflection questions about
 * attributes, generic interfaces and events. Member chains come from lambdas: GetMemberInfoPath
 * turns e => e.A.B into [A, B], and the path overloads of GetPropertyOrFieldValue and
 * SetPropertyOrFieldValue walk such a list from a root object. By-name lookups try a field before
 * a property.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using JetBrains.Annotations;

namespace Mirivex.Clr
{
    public static class ReflectionHelper
    {
        /// <summary>
        /// Instance members of any visibility; private members declared on base types are not
        /// returned with these flags, so such a field cannot be reached by name.
        /// </summary>
        private const BindingFlags AnyInInstance = BindingFlags.NonPublic |

                                                   BindingFlags.Public | BindingFlags.Instance;

        /// <summary>
        /// Searches the runtime type with a case-sensitive name, fields first, then properties.
        /// </summary>
        public static bool HasPropertyOrField(object obj, string propertyOrFieldName)
        {
            if (obj.GetType().GetField(propertyOrFieldName, AnyInInstance) != null) return true;
            if (obj.GetType().GetProperty(propertyOrFieldName, AnyInInstance) != null) return true;
            return false;
        }

        /// <summary>
        /// A field with the name wins over a property. A property without a setter is skipped and
        /// the call returns without change, while a name matching neither throws a plain Exception.
        /// </summary>
        public static void SetPropertyOrFieldValue(this object obj, string propertyOrFieldName, object value)
        {
            FieldInfo fieldinfo = obj.GetType().GetField(propertyOrFieldName, AnyInInstance);
            if (fieldinfo != null)
            {
                fieldinfo.SetValue(obj, value);
                return;
            }

            PropertyInfo propertyInfo = obj.GetType().GetProperty(propertyOrFieldName, AnyInInstance);

            if (propertyInfo == null) throw new Exception("Property and field are not found");
            if (propertyInfo.CanWrite) propertyInfo.SetValue(obj, value, null);
        }


        /// <summary>
        /// Same lookup order as the setter; a missing name throws rather than returning null.
        /// </summary>
        public static object GetPropertyOrFieldValue(this object obj, string propertyOrFieldName)
        {
            if (obj == null) throw new ArgumentNullException("obj");

            FieldInfo fieldinfo = obj.GetType().GetField(propertyOrFieldName, AnyInInstance);
            if (fieldinfo != null)
            {
                return fieldinfo.GetValue(obj);
            }

            PropertyInfo propertyInfo = obj.GetType().GetProperty(propertyOrFieldName, AnyInInstance);
            if (propertyInfo != null)
                return propertyInfo.GetValue(obj, null);

            throw new Exception("Property and field are not found");
        }

//путь к значению от значимого объекта до какого нибудь свойства

        public static void SetPropertyOrFieldValue(
            object entity, IEnumerable<MemberInfo> path, object value)
        {
            // The path is enumerated by Count, Take and Last, so it must yield the same members
            // each time. All members but the last are read to reach the owner, then the last is
            // assigned on it: for [A, B] this reads entity.A and sets its B, and a one-member path
            // sets directly on entity.
            int pathlen = path.Count();
            if (pathlen == 0) throw new ApplicationException("can't set property for empty path");

            var m_path = path.Take(pathlen - 1);

            var lastMember = path.Last();
            var prevEntity = GetPropertyOrFieldValue(entity, m_path);

            var fieldInfo = lastMember as FieldInfo;
            if (fieldInfo != null)
            {
                fieldInfo.SetValue(prevEntity, value);
                return;
            }

            var propertyInfo = lastMember as PropertyInfo;
            if (propertyInfo != null)
            {
                if (propertyInfo.CanWrite)
                    propertyInfo.SetValue(prevEntity, value, new object[] {});
            }
            else throw new ApplicationException("Unsupported memberinfo type");
        }


        /// <summary>
        /// Replaces the current object with each member's value in turn, so an empty path returns
        /// entity itself. A null met before the last member throws, naming the member that could
        /// not be read; a null from the last member is returned.
        /// </summary>
        public static object GetPropertyOrFieldValue(this object entity, IEnumerable<MemberInfo> path)
        {
            object currEntity = entity;

            foreach (MemberInfo member in path)
            {
                if (currEntity == null)
                    throw new ApplicationException(string.Format("can't get property: null on the path {0}",
                        member.Name));

                if (member is FieldInfo)
                {
                    currEntity = (member as FieldInfo).GetValue(currEntity);
                    continue;
                }
                if (member is PropertyInfo)
                {
                    var pi = member as PropertyInfo;
                    // Write-only properties cannot be passed through; members other than fields
                    // and properties reach the final else.
                    if (!(member as PropertyInfo).CanRead)
                        throw new ApplicationException("Property has no getter");

                    currEntity = pi.GetValue(currEntity, new object[] {});
                }
                else throw new ApplicationException("Unsupported memberinfo type");
            }
            return currEntity;
        }


        /// <summary>
        /// Invokes the parameterless instance constructor of T even when it is private or
        /// protected.
        /// </summary>
        public static T UseDefaultConstructor<T>()
        {
            return (T)typeof(T).GetConstructor(BindingFlags.NonPublic |

                                               BindingFlags.Public | BindingFlags.Instance,
                null, CallingConventions.HasThis, Type.EmptyTypes, null)
                .Invoke(null);
        }


        /// <summary>
        /// Constructs the given type and casts it to T, so T can be a base class or interface of
        /// it.
        /// </summary>
        public static T UseDefaultConstructor<T>(Type type)
        {
            return (T)type.GetConstructor(BindingFlags.NonPublic |

                                          BindingFlags.Public | BindingFlags.Instance,
                null, CallingConventions.HasThis, Type.EmptyTypes, null)
                .Invoke(null);
        }


        /// <summary>
        /// The constructor is matched to the runtime types of the arguments, so none may be null;
        /// for ("a", 1) it looks for a constructor accepting a string and an int.
        /// </summary>
        public static T UseConstructor<T>(params object[] @params)
        {
            Type type = typeof(T);

            return (T)type.GetConstructor(BindingFlags.NonPublic |

                                          BindingFlags.Public | BindingFlags.Instance,
                null, CallingConventions.HasThis, @params.Select(x => x.GetType()).ToArray(), null)
                .Invoke(@params);
        }


        public static T UseConstructor<T>(Type type, params object[] @params)
        {
            return (T)type.GetConstructor(BindingFlags.NonPublic |

                                          BindingFlags.Public | BindingFlags.Instance,
                null, CallingConventions.HasThis, @params.Select(x => x.GetType()).ToArray(), null)
                .Invoke(@params);
        }


        /// <summary>
        /// Returns default(T) when obj equals it; otherwise calls the protected
        /// Object.MemberwiseClone through reflection, so referenced objects are shared by original
        /// and copy.
        /// </summary>
        public static T CreateShallowCopy<T>(T obj)
        {
            bool isNull = Equals(obj, default(T));

            return isNull
                ? default(T)
                : (T)typeof(object).InvokeMember("MemberwiseClone",
                    BindingFlags.FlattenHierarchy | BindingFlags.Instance |
                    BindingFlags.InvokeMethod | BindingFlags.NonPublic,
                    null,
                    obj, new object[] {});
        }

//Возвращает MemberInfo для выраения вида {entity=>entity.Name}
        public static MemberInfo GetMemberInfo(this LambdaExpression expression)
        {
            // A Convert node wraps the member when its value is boxed or cast to the lambda's
            // return type, as with an int property in a Func<T, object>, so its operand is
            // unwrapped. Only the outermost member is returned: e => e.A.B gives B.
            if (expression.Body.NodeType == ExpressionType.Convert)
            {
                return ((MemberExpression)((UnaryExpression)expression.Body).Operand).Member;
            }
            if (expression.Body.NodeType == ExpressionType.MemberAccess)
            {
                return (expression.Body as MemberExpression).Member;
            }
            throw new ArgumentException("Not a member access", "expression");
        }


//Возвращает путь (из MemberInfo) для выраения вида {entity=>entity.Field1.Property2.Field3}
        private static readonly Dictionary<LambdaExpression, List<MemberInfo>> calculatedMemberInfoes =
            new Dictionary<LambdaExpression, List<MemberInfo>>();

        /// <summary>
        /// Walks the body from the outermost access inward: for e =&gt; e.A.B it meets B, then A,
        /// then the parameter e, so the list [B, A] is reversed into [A, B]. Convert nodes between
        /// them are skipped. The chain must end at the lambda parameter and hold at least one
        /// member, so e =&gt; e throws.
        /// </summary>
        public static List<MemberInfo> GetMemberInfoPath(this LambdaExpression entityProperty)
        {
            if (calculatedMemberInfoes.ContainsKey(entityProperty))
                return calculatedMemberInfoes[entityProperty];

            var lst = new List<MemberInfo>();

            var pivot = entityProperty.Body;
            while (pivot.NodeType == ExpressionType.Convert ||
                   pivot.NodeType == ExpressionType.MemberAccess)
            {
                if (pivot.NodeType == ExpressionType.Convert)
                {
                    pivot = (pivot as UnaryExpression).Operand;
                }
                else if (pivot.NodeType == ExpressionType.MemberAccess)
                {
                    lst.Add((pivot as MemberExpression).Member);
                    pivot = (pivot as MemberExpression).Expression;
                    //цикл должен закончится как только выражение {pivot} это первоначальное выражение {entityProperty}
                }
                else throw new ArgumentException("Not a member access", "expression");
            }
            lst.Reverse();
            if (!(pivot is ParameterExpression) || lst.Count == 0)
                throw new
                    ApplicationException("linq выражение должно состоять из вызова свойства у параметра");

            else return lst;
        }


        /// <summary>
        /// The declared member type, not the runtime type of a stored value.
        /// </summary>
        public static Type GetMemberInfoType(MemberInfo member)
        {
            if (member is FieldInfo)
            {
                return ((FieldInfo)member).FieldType;
            }
            if (member is PropertyInfo)
            {
                return ((PropertyInfo)member).PropertyType;
            }

            throw new ApplicationException(
                "MemberInfo такого типа не поддерживается. Ошибка в linq выражении?");
        }

//Находит конкретный тип generic интерфейса, который реализует {concreteClassType}.
//IEnumerable<String> -> IEnumerable<T> - по этому типу в дальнейшем можно вытаскивать информацию о
//generic аргументах
        public static Type FindConcreteInterfaceForGeneric(Type concreteClassType, Type genericInferface)
        {
            // A type closed from the definition itself is returned first, so List<string> with
            // List<> gives List<string>. Otherwise the first implemented interface, inherited ones
            // included, closed from the definition is returned, e.g. IEnumerable<string> for
            // List<string> with IEnumerable<>; no match gives null.
            if (concreteClassType.IsGenericType)
            {
                if (concreteClassType.GetGenericTypeDefinition().Equals(genericInferface))
                    return concreteClassType;
            }
            var interfaces = concreteClassType
                .FindInterfaces((itfs, _) => itfs.IsGenericType &&
                                             itfs.GetGenericTypeDefinition().Equals(genericInferface),
                    null);

            return interfaces.Length > 0 ? interfaces[0] : null;
        }


// если метод private или protected внутри класса, то убегаем в рефлексию

        public static object CallMyGenericMethod(Type typeofClassWithGenericStaticMethod,
            object obj,
            string name,
            Type[] genericParams,
            params object[] args)
        {
            // Looks the name up among static and instance methods of any visibility, so it must be
            // unique on that type, then closes the definition over genericParams and invokes it on
            // obj, which a static method ignores.
            var mi = typeofClassWithGenericStaticMethod.GetMethod(name,
                    BindingFlags.Static | BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                ;

            return mi
                .MakeGenericMethod(
                    genericParams
                )
                .Invoke(
                    obj, args
                );
        }

        /// <summary>
        /// Uses the runtime type of obj and casts the returned object to Result.
        /// </summary>
        public static Result CallMyGenericFunc<Result>([NotNull]this object obj, string methodName, Type[] genericParams,
            params object[] args)
        {
            return (Result)CallMyGenericMethod(obj.GetType(), obj, methodName, genericParams, args);
        }


//пытаемся выполнить функцию со всего лишь генерик параметрами
        public static void CallMyGenericMethod(Type[] genericParams, Expression<Action> function)
        {
            CallMyGenericMethodImpl(genericParams, function);
        }

        public static object CallMyGenericMethod(Type[] genericParams, Expression<Func<object>> function)
        {
            return CallMyGenericMethodImpl(genericParams, function);
        }


// генерим выражение-функцию с подходящими типами параметров и возвращаемого значения во всех его вхождениях.
// возвращаем результат выражения, либо null
        private static object CallMyGenericMethodImpl(Type[] genericParams, LambdaExpression function)
        {
            // Up to three generic parameters are supported; the i-th marker type is paired with
            // genericParams[i], so with two parameters TypeMarker1 stands for the first and
            // TypeMarker2 for the second.
            var typesMarkers = new Type[] { typeof(TypeMarker1), typeof(TypeMarker2), typeof(TypeMarker3) };
            if (genericParams.Length > typesMarkers.Length) throw new ArgumentException("Too many generic parameters");

            typesMarkers = typesMarkers.Take(genericParams.Length).ToArray();

            var gmethodVistior = new GenericMethodBuilderExpressionVisitor(typesMarkers,
                genericParams);


            var lambda = gmethodVistior.CreateExpression(function);
            // The lambda takes no arguments; for an Action body DynamicInvoke returns null.
            return lambda.Compile().DynamicInvoke(new object[] {});
        }


// subscribes methods and events

        public static void SubscribeEvent(this object target, string anevent, Delegate func)
        {
            // GetEvent without flags finds public events only, and func must have the event's
            // delegate type.
            var ei = target.GetType().GetEvent(anevent);
            if (ei == null) throw new ArgumentException("Event " + anevent + " not found");
            ei.AddEventHandler(target, func);
        }


        public static void UnsubscribeEvent(object target, string anevent, Delegate func)
        {
            var ei = target.GetType().GetEvent(anevent);
            if (ei == null) throw new ArgumentException("Event " + anevent + " not found");
            ei.RemoveEventHandler(target, func);
        }

        public static T GetCustomAttribute<T>([NotNull] this ICustomAttributeProvider customAttributeProvider,
            bool inherited)
            where T : Attribute
        {
            if (customAttributeProvider == null) throw new ArgumentNullException(nameof(customAttributeProvider));

            // The first attribute of type T is returned, or null when there is none.
            object[] attributes = customAttributeProvider.GetCustomAttributes(typeof(T), inherited);
            return attributes.Length == 0 ? default(T) : (T)attributes[0];
        }

        [NotNull]
        public static IEnumerable<T> GetCustomAttributes<T>([NotNull] this ICustomAttributeProvider customAttributeProvider,
            bool inherited)
            where T : Attribute
        {
            if (customAttributeProvider == null) throw new ArgumentNullException(nameof(customAttributeProvider));
            return customAttributeProvider.GetCustomAttributes(typeof(T), inherited).Cast<T>();
        }

        public static object CreateArrayInstance(Type type, int length)
        {
            // Builds a one-dimensional zero-based array of defaults: (typeof(int), 3) gives an
            // int[] of three zeros.
            return Activator.CreateInstance(type.MakeArrayType(), length);
        }

        /// <summary>
        /// Returns list of all names of a type's properties which could be read and wrote
        /// </summary>
        public static IEnumerable<string> GetAllRWPropertyNames<T>()
        {
            // CanRead and CanWrite count accessors of any visibility, so a public property with a
            // private setter is included; ToArray fixes the result at call time.
            return typeof(T).GetProperties(BindingFlags.Instance | BindingFlags.Public)
                .Where(x => x.CanWrite && x.CanRead)
                .Select(x => x.Name).ToArray();
        }
    }
}
