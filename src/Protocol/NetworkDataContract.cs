/*
 * Converts objects to and from Dictionary<byte, object> by compiling one expression-tree delegate
 * for each runtime type and caching it. Only public properties that have a setter and carry
 * NetworkDataMemberAttribute with Ignore false take part, each one keyed by its attribute's Code.
 * Serialize boxes each value and turns list properties into object[]. Deserialize fills an
 * existing instance, skips codes that are absent, and rebuilds lists from those object[] values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace Hope.Common.Protocol
{

    /// <summary>
    /// T is the declared base type. The runtime type of the object passed in decides which
    /// properties are read or written, so one NetworkDataContract&lt;Base&gt; serves all of its
    /// subclasses.
    /// </summary>
    public static class NetworkDataContract<T> where T : class
    {
        /// <summary>
        /// Compiled serializers keyed by runtime type. Each is added on the first use of its type
        /// and is never removed.
        /// </summary>
        private static readonly Dictionary<Type, Func<T, Dictionary<byte, object>>> ChildSerializeDic =
            new Dictionary<Type, Func<T, Dictionary<byte, object>>>();

        /// <summary>
        /// Compiled deserializers, cached the same way as the serializers.
        /// </summary>
        private static readonly Dictionary<Type, Func<Dictionary<byte, object>, T, T>> ChildDeserializeDic =
            new Dictionary<Type, Func<Dictionary<byte, object>, T, T>>();

        /// <summary>
        /// Builds a delegate that casts t to childType, creates a new dictionary, adds each tagged
        /// property under its code and returns the dictionary. The work of reflection and compiling
        /// happens only on the first call for a given type.
        /// </summary>
        public static Func<T, Dictionary<byte, object>> GetSerializeFunc(Type childType)
        {
            bool isGet = ChildSerializeDic.TryGetValue(childType, out var childSeFunc);
            if (isGet)
                return childSeFunc;

            var parentType = typeof(T);
            var dic = Expression.Parameter(typeof(Dictionary<byte, object>), "dic");
            var t = Expression.Parameter(parentType, "t");
            // TypeAs gives typed access to childType's properties. In Serialize, childType comes
            // from t itself, so the cast matches.
            var child = Expression.TypeAs(t, childType);

            var blockBody = new List<Expression>();
            // The dictionary is a block variable, so each call of the delegate returns a fresh
            // one.
            blockBody.Add(Expression.Assign(dic, Expression.New(typeof(Dictionary<byte, object>))));

            // Add(byte, object) is looked up once and reused for every property.
            MethodInfo addInfo = typeof(Dictionary<byte, object>).GetMethod("Add",
                BindingFlags.Public | BindingFlags.Instance, null, new[] { typeof(byte), typeof(object) }, null);

            var properties = childType.GetProperties();
            foreach (var property in properties)
            {
                // Read-only properties are skipped here just as in the deserializer, so both
                // directions agree on which codes exist.
                if (!property.CanWrite)
                    continue;

                var hopeDataAttr = (NetworkDataMemberAttribute)property.GetCustomAttribute(typeof(NetworkDataMemberAttribute));
                // Properties that are untagged or marked Ignore are left out of the dictionary.
                if (hopeDataAttr == null || hopeDataAttr.Ignore)
                    continue;

                var tagCode = Expression.Constant(hopeDataAttr.Code, typeof(byte));
                var propertyExp = Expression.Property(child, property);
                // Boxing lets value-type properties go into the object slot. A list property is
                // stored as an object[] of its items, the form the deserializer reads under the
                // same code.
                Expression value = Expression.Convert(propertyExp, typeof(object));
                if (typeof(IList).IsAssignableFrom(property.PropertyType))
                {
                    // A List<int> holding 1 and 2 is stored as object[] {1, 2}. A null list stays
                    // null, because the condition then returns the boxed property itself.
                    value = Expression.Condition(Expression.Equal(propertyExp, Expression.Constant(null)), value,
                        Expression.Call(typeof(Enumerable), "ToArray", new[] { typeof(object) },
                            Expression.Call(typeof(Enumerable), "Cast", new[] { typeof(object) }, propertyExp)),
                        typeof(object));
                }

                // If two properties share a Code, this Add throws ArgumentException when the
                // delegate runs, not while it is being built.
                blockBody.Add(Expression.Call(dic, addInfo,
                    tagCode, value
                ));

            }

            // The last expression of a block is its value, so the lambda returns dic.
            blockBody.Add(dic);


            BlockExpression block = Expression.Block(new[] { dic }, blockBody);

            var lambdaExpression = Expression.Lambda<Func<T, Dictionary<byte, object>>>(block, t);

            // Compile runs once per type; later calls return from the cache check at the top.
            childSeFunc = lambdaExpression.Compile();
            ChildSerializeDic.Add(childType, childSeFunc);
            return childSeFunc;
        }

        /// <summary>
        /// Builds a delegate that writes into the given t and returns it. It never creates the
        /// object, so the caller must supply an instance. Each tagged, writable property is
        /// assigned only when its code is present in the dictionary, so missing keys leave existing
        /// values as they were.
        /// </summary>
        private static Func<Dictionary<byte, object>, T, T> GetDeserializeFunc(Type childType)
        {
            bool isGet = ChildDeserializeDic.TryGetValue(childType, out var childDeFunc);
            if (isGet)
                return childDeFunc;

            var parentType = typeof(T);

            var dic = Expression.Parameter(typeof(Dictionary<byte, object>), "dic");
            var t = Expression.Parameter(parentType, "t");
            var child = Expression.TypeAs(t, childType);

            var blockBody = new List<Expression>();

            var properties = childType.GetProperties();
            foreach (var property in properties)
            {
                if (!property.CanWrite)
                    continue;

                var hopeDataAttr = (NetworkDataMemberAttribute)property.GetCustomAttribute(typeof(NetworkDataMemberAttribute));
                if (hopeDataAttr == null || hopeDataAttr.Ignore)
                    continue;

                // A property counts as a list when its type implements the non-generic IList, as
                // arrays and List<T> do.
                bool isList = property.PropertyType.GetInterfaces()
                                  .FirstOrDefault(p => p == typeof(IList)) != null;
                if (isList)//如果属性是列表
                {
                    // The property must be an array or a generic type such as List<T>. A
                    // non-generic list has no generic argument here, and indexing [0] throws while
                    // the delegate is built.
                    var itemType = property.PropertyType.IsArray ? property.PropertyType.GetElementType() : property.PropertyType.GetGenericArguments()[0];
                    if (property.PropertyType.IsArray)
                    {
                        // An array has no Add, so it is made at once from the stored items.
                        var items = Expression.Convert(Expression.Property(dic, "Item", Expression.Constant(hopeDataAttr.Code, typeof(byte))), typeof(object[]));
                        // A stored object[] {1, 2} for an int[] property becomes new int[] {1, 2}.
                        // Cast unboxes each item and throws if one has a different type.
                        var array = Expression.Call(typeof(Enumerable), "ToArray", new[] { itemType }, Expression.Call(typeof(Enumerable), "Cast", new[] { itemType }, items));
                        // The dictionary lookup sits inside the IfThen, so a missing code skips
                        // the assignment instead of throwing KeyNotFoundException.
                        blockBody.Add(Expression.IfThen(Expression.Call(dic, "ContainsKey", null, Expression.Constant(hopeDataAttr.Code, typeof(byte))), Expression.Assign(Expression.Property(child, property.Name), array)));
                        continue;
                    }
                    //初始化列表
                    var initList = Expression.Assign(Expression.Property(child, property.Name),
                        Expression.New(property.PropertyType));
                    //元素转换
                    var itemArray = Expression.Convert(
                        Expression.Property(dic, "Item", Expression.Constant(hopeDataAttr.Code, typeof(byte))),
                        typeof(object[]));
                    //元素
                    var loopV = Expression.Parameter(typeof(object), "loopVar");
                    // Uses the list's own Add, with each object converted to the element type. A
                    // boxed value of another type, such as a long for a List<int>, throws
                    // InvalidCastException.
                    MethodCallExpression addItem = Expression.Call(Expression.Property(child, property.Name), "Add", null, Expression.Convert(loopV, itemType));
                    var addItems = HopeProtocol.ForEach(itemArray, loopV, addItem);

                    //是否包含key
                    MethodInfo containsMethod = typeof(IDictionary<byte, object>).GetMethod("ContainsKey");
                    var containsKey = Expression.Call(dic, containsMethod,
                                            Expression.Constant(hopeDataAttr.Code, typeof(byte))
                                            );
                    // When the code is present, the property is first set to a new empty list, so
                    // earlier items are dropped before the stored ones are added. The property
                    // type needs a public parameterless constructor, or building the delegate
                    // fails. When the code is absent, the old list stays.
                    blockBody.Add(Expression.IfThen(containsKey, Expression.Block(initList, addItems)));
                }
                else
                {
                    // Non-list values are cast straight to the property type. A boxed int goes
                    // back into an int property, while a boxed long for an int property throws
                    // InvalidCastException when the delegate runs.
                    var target = Expression.Property(child, property.Name);
                    var valueExp = Expression.Convert(
                        Expression.Property(dic, "Item", Expression.Constant(hopeDataAttr.Code, typeof(byte))),
                        property.PropertyType);




                    MethodInfo containsMethod = typeof(IDictionary<byte, object>).GetMethod("ContainsKey");
                    var containsKey = Expression.Call(dic, containsMethod,
                                            Expression.Constant(hopeDataAttr.Code, typeof(byte))
                                            );

                    // As with lists, ContainsKey guards the lookup, so an absent code leaves the
                    // property unchanged.
                    blockBody.Add(Expression.IfThen(containsKey,
                        Expression.Block(
                            Expression.Assign(target, valueExp)
                        )));

                }
            }


            // The block's last expression is t, so the delegate returns the same instance it was
            // given, now filled.
            blockBody.Add(t);
            BlockExpression block = Expression.Block(blockBody);

            var lambdaExpression = Expression.Lambda<Func<Dictionary<byte, object>, T, T>>(block, dic, t);

            childDeFunc = lambdaExpression.Compile();
            ChildDeserializeDic.Add(childType, childDeFunc);
            return childDeFunc;
        }

        /// <summary>
        /// Uses the runtime type, so a derived object passed as T is serialized with its own tagged
        /// properties. A null t throws at GetType.
        /// </summary>
        public static Dictionary<byte, object> Serialize(T t)
        {
            return GetSerializeFunc(t.GetType()).Invoke(t);
        }

        /// <summary>
        /// t must be a non-null instance. Its runtime type selects the cached deserializer, and the
        /// same object comes back filled from dic.
        /// </summary>
        public static T Deserialize(Dictionary<byte, object> dic, T t)
        {
            return GetDeserializeFunc(t.GetType()).Invoke(dic, t);
        }
    }

    /// <summary>
    /// Marks a property for transfer. Code is its dictionary key and must be unique within a type,
    /// and Ignore set to true excludes the property in both directions.
    /// </summary>
    public class NetworkDataMemberAttribute : Attribute
    {
        public byte Code { get; set; }
        public bool IsOptional { get; set; }

        public bool Ignore { get; set; }

        public string Name { get; set; }
    }

    public static class Debuger
    {
        /// <summary>
        /// Public and static, so any code can change it; it starts as true.
        /// </summary>
        public static bool debugMode = true;
    }

}
