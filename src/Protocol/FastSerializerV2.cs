/*
 * Builds and caches, once per closed type T, compiled expression-tree delegates that turn a
 * class's public properties into protocol data and back. A property is included if it has
 * NetworkDataMemberAttribute, or always when Debuger.debugMode is set, and is keyed by a byte
 * code: the attribute's Code, or in debug mode its 1-based position in GetProperties. The
 * serializer reserves a byte[] slot per included property and calls a HopeProtocol helper chosen
 * by property type. The deserializer creates a new T, calls HopeProtocol.Deserialize with the
 * input and a fresh dictionary, then a convert helper per property under the same code.
 */
using MongoDB.Bson;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;


namespace Hope.Common.Protocol
{
    /// <summary>
    /// 属性序列化工具类
    /// </summary>
    public static class FastSerializerV2<T>
    {
        #region 反射<T>.Serialize

        /// <summary>
        /// Returns null for value types, string and ObjectId; otherwise compiles x =&gt; { ms = new
        /// byte[][] { one slot per included property }; helper calls; return ms; }.
        /// </summary>
        private static System.Func<T, byte[][]> GetSerializeFunc()
        {
            //构建序列化表达式
            System.Linq.Expressions.ParameterExpression x = System.Linq.Expressions.Expression.Parameter(typeof(T), "x");    //定义传入参数
            // Although created with Parameter, ms is used as a block-local variable, declared in
            // the outer Block, so the compiled lambda takes only x.
            System.Linq.Expressions.ParameterExpression ms = System.Linq.Expressions.Expression.Parameter(typeof(byte[][]), "ms");    //定义传出参数
            List<System.Linq.Expressions.Expression> list = new List<System.Linq.Expressions.Expression>();                //定义数组存储每一条属性序列化表达式
            // Counts every public property, marked or not, so debug-mode codes are positions. A
            // byte wraps to 0 after 255 in the default unchecked context, so later codes repeat.
            byte index = 0;
            if (typeof(T).IsClass && typeof(T) != typeof(string) && typeof(T) != typeof(ObjectId))//非基础类型
            {
                var exprList = new List<System.Linq.Expressions.Expression>();

                // Property order here decides slot order and debug codes. The deserializer walks
                // the same GetProperties list, which keeps both sides' codes aligned.
                foreach (PropertyInfo propertyInfo in typeof(T).GetProperties())
                {
                    index++;
                    NetworkDataMemberAttribute attr = propertyInfo.GetCustomAttribute(typeof(NetworkDataMemberAttribute)) as NetworkDataMemberAttribute;
                    if (attr != null || Debuger.debugMode)
                    {
                        MethodInfo m;
                        // Reserving the slot before type dispatch makes exprList.Count - 1 this
                        // property's slot index. With two included properties B and C, B gets slot
                        // 0 and C slot 1. The constant array is embedded in the compiled delegate,
                        // so every call starts the slot with that same empty instance. An
                        // unsupported type keeps its reserved slot.
                        exprList.Add(System.Linq.Expressions.Expression.Constant(new byte[] { }, typeof(byte[])));
                        var property = typeof(T).GetProperty(propertyInfo.Name);
                        var xProperty = System.Linq.Expressions.Expression.Property(x, property);
                        // The ternary avoids touching attr, which is null for unmarked properties
                        // in debug mode.
                        var codeConstantExpression = System.Linq.Expressions.Expression.Constant(Debuger.debugMode ? index : attr.Code, typeof(byte));
                        var isBytesConstantExpression = System.Linq.Expressions.Expression.Constant(true, typeof(bool));

                        if (propertyInfo.PropertyType.IsEnum)
                        {
                            m = typeof(HopeProtocol)
                                .GetMethod("Serialize", new Type[] { typeof(byte), typeof(byte), typeof(MemoryStream), typeof(bool) });
                            // The enum value is converted to byte, so enum values outside 0 to 255
                            // do not fit this code.
                            list.Add(System.Linq.Expressions.Expression.Call(m, System.Linq.Expressions.Expression.Convert(xProperty, typeof(byte)), codeConstantExpression, ms, isBytesConstantExpression));


                        }
                        else if (propertyInfo.PropertyType.IsGenericType && propertyInfo.PropertyType.GetGenericTypeDefinition() == typeof(List<>) && propertyInfo.PropertyType.GetGenericArguments()[0].IsClass && propertyInfo.PropertyType.GetGenericArguments()[0] != typeof(string))
                        {
                            var t = propertyInfo.PropertyType.GetGenericArguments()[0];
                            // FirstOrDefault picks the first public method with this name, so the
                            // name must be unique among HopeProtocol's public methods; a null
                            // result makes MakeGenericMethod throw.
                            MethodInfo method = typeof(HopeProtocol).GetMethods().FirstOrDefault(p => p.Name == "SerializeListCustom");
                            method = method.MakeGenericMethod(t);
                            list.Add(System.Linq.Expressions.Expression.Call(method, xProperty, codeConstantExpression, ms, isBytesConstantExpression));
                        }
                        else
                        {
                            string funName = null;
                            if (propertyInfo.PropertyType == typeof(int))
                                funName = "SerializeInt";
                            else if (propertyInfo.PropertyType == typeof(List<int>))
                                funName = "SerializeIntList";
                            else if (propertyInfo.PropertyType == typeof(byte))
                                funName = "SerializeByte";
                            else if (propertyInfo.PropertyType == typeof(List<byte>))
                                funName = "SerializeByteList";
                            else if (propertyInfo.PropertyType == typeof(short))
                                funName = "SerializeShort";
                            else if (propertyInfo.PropertyType == typeof(List<short>))
                                funName = "SerializeShortList";
                            else if (propertyInfo.PropertyType == typeof(double))
                                funName = "SerializeDouble";
                            else if (propertyInfo.PropertyType == typeof(List<double>))
                                funName = "SerializeDoubleList";
                            else if (propertyInfo.PropertyType == typeof(long))
                                funName = "SerializeLong";
                            else if (propertyInfo.PropertyType == typeof(List<long>))
                                funName = "SerializeLongList";
                            else if (propertyInfo.PropertyType == typeof(float))
                                funName = "SerializeFloat";
                            else if (propertyInfo.PropertyType == typeof(List<float>))
                                funName = "SerializeFloatList";
                            else if (propertyInfo.PropertyType == typeof(bool))
                                funName = "SerializeBool";
                            else if (propertyInfo.PropertyType == typeof(List<bool>))
                                funName = "SerializeBoolList";
                            else if (propertyInfo.PropertyType == typeof(string))
                                funName = "SerializeString";
                            else if (propertyInfo.PropertyType == typeof(List<string>))
                                funName = "SerializeStringList";
                            // Types not matched above (other structs, dictionaries, nested
                            // non-list classes) get no call, only a console message.
                            if (funName != null)
                            {
                                m = typeof(HopeProtocol)
                                   .GetMethods().FirstOrDefault(p => p.Name == funName);
                                // Unlike the enum and custom-list branches, the primitive helpers
                                // receive only this property's own slot, ms[slot], rather than the
                                // whole array.
                                list.Add(System.Linq.Expressions.Expression.Call(m, xProperty, codeConstantExpression, System.Linq.Expressions.Expression.ArrayAccess(ms, System.Linq.Expressions.Expression.Constant(exprList.Count - 1, typeof(int))), isBytesConstantExpression));


                            }
                            else
                            {
                                Console.WriteLine("funName not supported for " + propertyInfo.PropertyType);
                            }

                        }
                    }

                }
                //表达式块
                var block = System.Linq.Expressions.Expression.Block(list);
                // The typed return label gives the block its byte[][] result; ms is also the
                // label's default value.
                var labelReturn = System.Linq.Expressions.Expression.Label(typeof(byte[][]));
                //拼装Lambda表达式主体
                var lambdaBody = System.Linq.Expressions.Expression.Block(new[] { ms }, System.Linq.Expressions.Expression.Assign(ms, System.Linq.Expressions.Expression.NewArrayInit(typeof(byte[]), exprList)), block,
                  System.Linq.Expressions.Expression.Return(labelReturn, ms),
                  System.Linq.Expressions.Expression.Label(labelReturn, ms)
                  );
                //Lambda表达式
                var lambdaExpression = System.Linq.Expressions.Expression.Lambda<Func<T, byte[][]>>(lambdaBody, x);

                //获取或生成属性缓存=编译表达式
                return lambdaExpression.Compile();
            }
            else
            {
                // Null here leaves serializeFunc null for types outside the class branch.
                return null;
            }


        }

        /// <summary>
        /// Returns null for value types and string; otherwise compiles b =&gt; { dic = new
        /// dictionary; x = new T(); HopeProtocol.Deserialize(b, dic); convert calls; return x; }.
        /// </summary>
        private static System.Func<byte[], T> GetDeserializeFunc()
        {
            System.Linq.Expressions.ParameterExpression b = System.Linq.Expressions.Expression.Parameter(typeof(byte[]), "b");
            // x is a block-local variable for the new instance, not a lambda parameter.
            System.Linq.Expressions.ParameterExpression x = System.Linq.Expressions.Expression.Parameter(typeof(T), "x");
            System.Linq.Expressions.ParameterExpression dic = System.Linq.Expressions.Expression.Parameter(typeof(Dictionary<byte, object>), "dic");
            if (typeof(T).IsClass && typeof(T) != typeof(string))//非基础类型
            {
                var exprList = new List<System.Linq.Expressions.Expression>();
                // Same counting as the serializer, so debug-mode codes match only if debugMode had
                // the same value on both ends when the static fields initialized.
                byte index = 0;
                foreach (PropertyInfo property in typeof(T).GetProperties())
                {
                    index++;
                    NetworkDataMemberAttribute attr = property.GetCustomAttribute(typeof(NetworkDataMemberAttribute)) as NetworkDataMemberAttribute;
                    if (attr != null || Debuger.debugMode)
                    {
                        // The code used as the dictionary key must equal the serializer's code for
                        // this property.
                        byte i = Debuger.debugMode ? index : attr.Code;
                        // Any property type implementing IList takes this path. An array's element
                        // type or a list's first generic argument is used as the element type, so a
                        // non-generic list has no argument to read.
                        bool isList = property.PropertyType.GetInterfaces().FirstOrDefault(p => p == typeof(IList)) != null;

                        if (isList)
                        {
                            // The generic argument is the element type. An array contributes
                            // GetElementType(), and a generic list contributes its first type
                            // argument.
                            MethodInfo m = typeof(HopeProtocol).GetMethods().FirstOrDefault(p => p.Name == "ConvertList").MakeGenericMethod(property.PropertyType.IsArray ? property.PropertyType.GetElementType() : property.PropertyType.GetGenericArguments()[0]);
                            // The property expression reads the current value on the freshly
                            // constructed x, which is what the convert helper receives.
                            exprList.Add(System.Linq.Expressions.Expression.Call(m, dic, System.Linq.Expressions.Expression.Constant(i, typeof(byte)), System.Linq.Expressions.Expression.Property(x, typeof(T).GetProperty((property.Name)))));
                        }
                        else
                        {
                            MethodInfo m = typeof(HopeProtocol).GetMethods().FirstOrDefault(p => p.Name == "ConvertSingle").MakeGenericMethod(property.PropertyType);
                            exprList.Add(System.Linq.Expressions.Expression.Call(m, dic, System.Linq.Expressions.Expression.Constant(i, typeof(byte)), System.Linq.Expressions.Expression.Property(x, typeof(T).GetProperty((property.Name)))));
                        }
                    }
                }
                //表达式块
                var block = System.Linq.Expressions.Expression.Block(exprList);
                // T-typed return label, so the block yields x as the lambda result.
                var labelReturn = System.Linq.Expressions.Expression.Label(typeof(T));
                //拼装Lambda表达式主体
                var lambdaBody = System.Linq.Expressions.Expression.Block(new[] { dic, x }, System.Linq.Expressions.Expression.Assign(dic, System.Linq.Expressions.Expression.New(typeof(Dictionary<byte, object>))),
                  System.Linq.Expressions.Expression.Assign(x, System.Linq.Expressions.Expression.New(typeof(T))),
                  System.Linq.Expressions.Expression.Call(typeof(HopeProtocol).GetMethod("Deserialize", new Type[] { typeof(byte[]), typeof(Dictionary<byte, object>) }), b, dic), block,
                  System.Linq.Expressions.Expression.Return(labelReturn, x),
                  System.Linq.Expressions.Expression.Label(labelReturn, x));
                //Lambda表达式
                var lambdaExpression = System.Linq.Expressions.Expression.Lambda<Func<byte[], T>>(lambdaBody, b);

                //获取或生成属性缓存=编译表达式
                return lambdaExpression.Compile();
            }
            else
            {
                // Null here leaves deserializeFunc null for value types and string.
                return null;
            }
        }



        /// <summary>
        /// Static readonly fields in a generic class are initialized once per closed T, so the
        /// delegate is built on first use of FastSerializerV2&lt;T&gt;. An exception while building
        /// either delegate surfaces as TypeInitializationException.
        /// </summary>
        private readonly static System.Func<T, byte[][]> serializeFunc = GetSerializeFunc();

        /// <summary>
        /// Built in the same type initializer as serializeFunc, reading Debuger.debugMode at that
        /// moment.
        /// </summary>
        private readonly static System.Func<byte[], T> deserializeFunc = GetDeserializeFunc();
        #endregion
    }
}
