/*
 * Turns an instance of T into tagged bytes and back through two delegates that are built from
 * expression trees once for each closed T. Serializing writes each selected writable property into
 * a new MemoryStream using a HopeProtocol overload, tagged with a byte label. Deserializing has
 * HopeProtocol.Deserialize fill a Dictionary<byte, object> keyed by label, then assigns each
 * property whose label is present to a fresh T. A label is NetworkDataMemberAttribute.Code, or the
 * property's 1-based position among writable properties when Debuger.debugMode is set. Both
 * builders walk the properties with the same skip rules, so matching labels require both sides to
 * use the same mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.IO;
using System.Reflection;
using System.Text;

namespace Hope.Common.Protocol
{
    public  static class FastSerializer<T>
    {
        /// <summary>
        /// Debuger.debugMode is read only while these delegates are built, so changing it later has
        /// no effect on the delegates for a type that is already built. Both delegates are null for
        /// value types and string.
        /// </summary>
        private static readonly Func<T, MemoryStream> serializeFunc = GetSerializeFunc();
        private static readonly Func<byte[], T> deserializeFunc = GetDeserializeFunc();
        private static Func<T, MemoryStream> GetSerializeFunc()
        {

            // (1) 参数值
            var x = Expression.Parameter(typeof(T), "x");
            var ms = Expression.Parameter(typeof(MemoryStream), "ms");

            // (2) 表达式列表
            List<Expression> body = new List<Expression>();
            // idx is incremented before the Ignore and attribute checks, so skipped properties
            // still use up a number. With writable A, B (ignored) and C, the debug labels are 1
            // and 3.
            byte idx = 0;//此次设置[标签类型]默认是第一个--数组更改列表索引
            if (!typeof(T).IsClass || typeof(T) == typeof(string))
            {
                //基本数据类型，直接返回
                return null;
            }
            foreach (var pro in typeof(T).GetProperties())
            {
                if (!pro.CanWrite)
                    continue;
                idx++;
                NetworkDataMemberAttribute netAttr = (NetworkDataMemberAttribute)pro.GetCustomAttribute(typeof(NetworkDataMemberAttribute));

                // A property marked Ignore is left out in both modes.
                if (netAttr != null && netAttr.Ignore)//属性有忽略标记
                    continue;
                // Outside debug mode, only properties that carry the attribute are serialized.
                if (netAttr == null && !Debuger.debugMode)
                {
                    continue;
                }
                {
                    var property = typeof(T).GetProperty(pro.Name);
                    MemberExpression fromExp = Expression.Property(x, property); // 得到 x 的属性成员; 参数1:从哪个成员那获得值，参数2:取值的方式
                    // netAttr.Code is read only when debugMode is false, and the check above
                    // guarantees netAttr is non-null in that case.
                    var labelCode = Expression.Constant(Debuger.debugMode ? idx : netAttr.Code, typeof(byte));

                    var withCode = Expression.Constant(true, typeof(bool));
                    //判断此属性类型
                    /***
                     * 当前属性类型不是枚举
                     * 并且不是集合类型则直接使用扩展方法Serialize 
                     **/
                    /***
                     * Serialize(T,byte,MemoryStream,bool) 
                     * 第一个参数  T
                     * 第二个类型  byte
                     * 第三个 流对象
                     **/
                    if (pro.PropertyType.IsEnum)
                    {
                        // An enum is converted to byte and written through the byte overload.
                        var method = typeof(HopeProtocol).GetMethod("Serialize", new[] { typeof(byte), typeof(byte), typeof(MemoryStream), typeof(bool) });//创建序列化扩展方法
                        body.Add(Expression.Call(method, Expression.Convert(fromExp, typeof(byte)), labelCode, ms, withCode));
                    }
                    else if (pro.PropertyType.IsGenericType//其次如果是List泛型且泛型限定为类（非原始类型或string）需执行加载序列化
                                      && pro.PropertyType.GetGenericTypeDefinition() == typeof(List<>)
                           && pro.PropertyType.GetGenericArguments()[0].IsClass
                                     && pro.PropertyType.GetGenericArguments()[0] != typeof(string))
                    {
                        // A List of class elements other than string goes to the generic
                        // SerializeListCustom, closed over the element type. Lists of strings or
                        // value types fall to the general branch.
                        var proType = pro.PropertyType.GetGenericArguments()[0];
                        // The first public method with this name is taken, whatever its overloads.
                        var methodCustom = typeof(HopeProtocol).GetMethods().FirstOrDefault(p => p.Name == "SerializeListCustom");
                        methodCustom = methodCustom.MakeGenericMethod(proType);
                        body.Add(Expression.Call(methodCustom, fromExp, labelCode, ms, withCode));
                        continue;
                    }
                    else
                    {
                        // This needs a Serialize overload whose first parameter is exactly the
                        // property type. Otherwise GetMethod returns null and building the call
                        // throws while the type is being initialized.
                        var method = typeof(HopeProtocol).GetMethod("Serialize", new[] { pro.PropertyType, typeof(byte), typeof(MemoryStream), typeof(bool) });//创建序列化扩展方法
                        body.Add(Expression.Call(method, fromExp, labelCode, ms, withCode));
                    }
                }

            }
            //一般来说，最后一句是作为返回值
            var b = Expression.Block(body);
            // ms is declared as a variable of this block, set to a new stream, filled by the
            // statements in b, and returned through the label.
            var label = Expression.Label(typeof(MemoryStream));
            //最终将子句整合，并且传入参数
            var block = Expression.Block(new ParameterExpression[] { ms },
                Expression.Assign(ms, Expression.New(typeof(MemoryStream))),
                b, Expression.Return(label, ms), Expression.Label(label, ms));
            Expression<Func<T, MemoryStream>> fn = Expression.Lambda<Func<T, MemoryStream>>(block, x);
            return fn.Compile();
        }

        /// <summary>
        /// b is the input bytes. x is a new T, so T needs a parameterless constructor. dic is
        /// filled from b before any property is read.
        /// </summary>
        private static Func<byte[], T> GetDeserializeFunc()
        {
            // (1) 参数值
            var b = Expression.Parameter(typeof(byte[]), "b");
            var x = Expression.Parameter(typeof(T), "x");
            var dic = Expression.Parameter(typeof(Dictionary<byte, object>), "dic");
            // (2) 表达式列表
            if (!typeof(T).IsClass || typeof(T) == typeof(string))
            {
                //基本数据类型，直接返回
                return null;
            }

            List<Expression> body = new List<Expression>();
            // This counter follows the same skip rules as the serializer, so the debug labels
            // match.
            Byte idx = 0;//此次设置[标签类型]默认是第一个--数组更改列表索引
            foreach (var pro in typeof(T).GetProperties())
            {
                if (!pro.CanWrite)
                    continue;
                idx++;
                NetworkDataMemberAttribute netAttr = (NetworkDataMemberAttribute)pro.GetCustomAttribute(typeof(NetworkDataMemberAttribute));

                if (netAttr != null && netAttr.Ignore)//属性有忽略标记
                    continue;
                if (netAttr == null && !Debuger.debugMode)
                {
                    continue;
                }
                {

                    var proKeyLabel = Debuger.debugMode ? idx : netAttr.Code;
                    //生成解析代码
                    bool isInterfaceCollection = pro.PropertyType.GetInterfaces().FirstOrDefault(p => p == typeof(System.Collections.IList)) != null;
                    if (isInterfaceCollection)//此属性是继承IList接口
                    {
                        // The element type is the array's element type or the list's first generic
                        // argument.
                        var arglist = pro.PropertyType.IsArray ? pro.PropertyType.GetElementType() : pro.PropertyType.GetGenericArguments()[0];
                        if (pro.PropertyType.IsArray)
                        {
                            // An array has no Add, so it is made at once from the decoded items.
                            var items = Expression.Convert(Expression.Property(dic, "Item", new Expression[] { Expression.Constant(proKeyLabel, typeof(byte)) }), typeof(object[]));
                            // Cast converts each object in the stored object[] to the element
                            // type, and ToArray builds the typed array. For example, object[]{1,
                            // 2} becomes int[]{1, 2} for an int[] property.
                            var array = Expression.Call(typeof(Enumerable), "ToArray", new[] { arglist }, Expression.Call(typeof(Enumerable), "Cast", new[] { arglist }, items));
                            body.Add(Expression.IfThen(Expression.Call(dic, "ContainsKey", null, Expression.Constant(proKeyLabel, typeof(byte))), Expression.Assign(Expression.Property(x, pro.Name), array)));
                            continue;
                        }
                        // A new list replaces any list that T's constructor made, so items are
                        // never appended to existing contents.
                        var ctorW = Expression.Assign(Expression.Property(x, pro.Name), Expression.New(pro.PropertyType));

                        // The stored value for a list label must be an object[], or the conversion
                        // throws when the delegate runs.
                        var itemArray = Expression.Convert(Expression.Property(dic, "Item", new Expression[] { Expression.Constant(proKeyLabel, typeof(byte)) }), typeof(object[]));
                        var loopVar = Expression.Parameter(typeof(object), "loopVar");
                        //定义每一次接收参数的执行表达
                        var eachBlock = Expression.Call(Expression.Property(x, pro.Name), "Add", null, Expression.Convert(loopVar, arglist));
                        //判断是否为数组遍历执行
                        var addItems = HopeProtocol.ForEach(itemArray, loopVar, eachBlock);
                        var containCall = typeof(System.Collections.Generic.IDictionary<byte, object>).GetMethod("ContainsKey");

                        var containExpression = Expression.Call(dic, containCall, new Expression[] { Expression.Constant(proKeyLabel, typeof(byte)) });
                        // The list is created and filled only if the label is present. Otherwise
                        // the property keeps whatever T's constructor gave it.
                        body.Add(Expression.IfThen(containExpression, Expression.Block(ctorW, addItems)));
                    }
                    else
                    {
                        // This prints once for each non-list property while the delegate is being
                        // built.
                        Console.WriteLine(string.Format("========= {0},{1},{2}", typeof(T), pro.Name, pro.PropertyType));
                        var target = Expression.Property(x, pro.Name);
                        // The stored object is cast or unboxed to the property type. A boxed value
                        // of a different type, such as a byte for an int property, throws
                        // InvalidCastException when the delegate runs.
                        var value = Expression.Convert(Expression.Property(dic, "Item", new Expression[] { Expression.Constant(proKeyLabel, typeof(byte)) }), pro.PropertyType);
                        var containCall = typeof(System.Collections.Generic.IDictionary<byte, object>).GetMethod("ContainsKey");

                        var containExpression = Expression.Call(dic, containCall, new Expression[] { Expression.Constant(proKeyLabel, typeof(byte)) });
                        body.Add(Expression.IfThen(containExpression, Expression.Block(Expression.Assign(target, value))));
                    }
                }
            }
            var bodyBlock = Expression.Block(body);

            var returnTarget = Expression.Label(typeof(T));
            // The steps must run in this order: create dic, create x, let Deserialize fill dic
            // from b, then assign properties from dic and return x.
            var block = Expression.Block(new[] { dic, x },//dictionary
                Expression.Assign(dic, Expression.New(typeof(Dictionary<byte, object>))),//从扩展方法构建该的dic
                Expression.Assign(x, Expression.New(typeof(T))),
                Expression.Call(typeof(HopeProtocol).GetMethod("Deserialize", new[] { typeof(byte[]), typeof(Dictionary<byte, object>) }), b, dic),
                bodyBlock,
                Expression.Return(returnTarget, x), Expression.Label(returnTarget, x));
            Expression<Func<byte[], T>> fn = Expression.Lambda<Func<byte[], T>>(block, b);
            return fn.Compile();
        }

        public static byte[] Serialize(object t)
        {
            // Passing an object that is not a T throws on the cast. ToArray copies out the bytes
            // written to the stream.
            var serializeStream = serializeFunc((T)t);
            return serializeStream.ToArray();
        }
        public static object Deserialize(byte[] b)
        {
            // The result is the new T, returned as object.
            return deserializeFunc(b);
        }
    }
}
