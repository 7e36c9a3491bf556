/*
 * Copies the writable public properties of one T into another through a delegate that is built and
 * compiled from expression trees once for each closed T. Value types and strings are assigned,
 * arrays are cloned, and dictionaries are replaced by a copy made from the source. A List<> is
 * merged with CopyList, and any other class-typed property is copied into the target's own
 * instance through CopyObject of that property's type. CopyObject and CopyList call each other
 * across element types, so nested objects and lists of objects are handled at any depth.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
namespace Hope.Common.Protocol
{
    public static class FastDeepCopy<T>
    {

        
        /// <summary>
        /// Built when the closed generic type is initialized. It stays null for value types and
        /// string, which are meant to be assigned rather than copied.
        /// </summary>
        static readonly Func<T, T, T> copyFunc = GetDeepCopyFunc();

        /// <summary>
        /// x is the source and y the target. One statement is appended for each writable property
        /// in the order GetProperties returns them, and the lambda ends by returning y.
        /// </summary>
        static Func<T, T, T> GetDeepCopyFunc()
        {
            var x = Expression.Parameter(typeof(T), "x");
            var y = Expression.Parameter(typeof(T), "y");
            List<Expression> body = new List<Expression>();
            if (!typeof(T).IsClass || typeof(T) == typeof(string))
            {
                //基本数据类型，直接返回
                return null;
            }
            foreach (var pro in typeof(T).GetProperties())
            {
                // Read-only properties are skipped because the target could not be assigned.
                if (!pro.CanWrite)
                    continue;
                var property = typeof(T).GetProperty(pro.Name);
                MemberExpression fromExp = Expression.Property(x, property);
                MemberExpression targetExp = Expression.Property(y, property); //拿到成员信息
                // Strings and value types (primitives, enums, ObjectId, DateTime, structs) are
                // assigned by value. Any other property type is handled recursively below.
                if (pro.PropertyType.IsPrimitive
                    || pro.PropertyType.Equals(typeof(string))
                    || pro.PropertyType.IsEnum || pro.PropertyType.IsValueType) //判断是否是基础数据类型
                { 
                    //如果是基础类型，直接赋值
                    var assign = Expression.Assign(targetExp, fromExp);
                    body.Add(assign);
                }
                else if (pro.PropertyType.IsArray)
                {
                    // An array has no parameterless constructor, so y gets a copy of x's array, or
                    // null. Its items are shared, as in CopyList.
                    body.Add(Expression.Assign(targetExp, Expression.Condition(Expression.Equal(fromExp, Expression.Constant(null)),
                        Expression.Constant(null, pro.PropertyType), Expression.Convert(Expression.Call(fromExp, "Clone", null), pro.PropertyType))));
                }
                else//非基础类型
                {
                    //实例化资源对象
                    // The source property is also set to a new instance when it is null, so
                    // copying can change x as well as y. Expression.New needs a parameterless
                    // constructor, or building the copier throws.
                    var objInstantiate = Expression.Block(
                                  Expression.IfThen(
                                      Expression.Equal(fromExp, Expression.Constant(null)),//from对象实例
                                      Expression.Assign(fromExp,
                                        Expression.New(pro.PropertyType))));//判断数据源是否为空，如果为空，则new一个新的对象
                    var toObjInstantiate = Expression.Block(
                              Expression.IfThen(
                                  Expression.Equal(targetExp, Expression.Constant(null)),
                                  Expression.Assign(targetExp,
                                    Expression.New(pro.PropertyType))));//判断目标是否为空，如果为空，则new一个新的对象
                    // A List<> is merged with CopyList and a Dictionary<,> is replaced by a copy of
                    // x's. Other generic types get no statement at all, so such properties are not
                    // copied.
                    if (pro.PropertyType.IsGenericType)
                    {
                        // Both lists are instantiated first, so CopyList never receives null. For
                        // a List<int>, FastDeepCopy<int>.CopyList clears y's list and adds x's
                        // ints.
                        if (pro.PropertyType.GetGenericTypeDefinition() == typeof(List<>))
                        {
                            // This prints once for each list property while the delegate is being
                            // built, not on each copy.
                            Console.WriteLine("copy list property " + pro.Name + ",type is " + pro.PropertyType?.ToString());

                            // FastDeepCopy is closed over the element type so that CopyList checks
                            // that type against IListItem.
                            var copierType = typeof(FastDeepCopy<>).MakeGenericType(new Type[] { pro.PropertyType.GetGenericArguments()[0] });
                            var callCpFunc = Expression.Call(copierType.GetMethod("CopyList", new[] { pro.PropertyType, pro.PropertyType }), fromExp, targetExp);

                            var blockExp = Expression.Block(objInstantiate, toObjInstantiate, callCpFunc);
                            body.Add(blockExp);
                            continue;

                        }
                        if (pro.PropertyType.GetGenericTypeDefinition() == typeof(Dictionary<,>))
                        {
                            // This uses the Dictionary(IDictionary<K,V>) constructor.
                            // objInstantiate runs first so that the source passed to it is never
                            // null, and the keys and values themselves are shared.
                            var copyCtor = pro.PropertyType.GetConstructor(new[] { typeof(IDictionary<,>).MakeGenericType(pro.PropertyType.GetGenericArguments()) });
                            body.Add(Expression.Block(objInstantiate, Expression.Assign(targetExp, Expression.New(copyCtor, fromExp))));
                        }
                    }
                    else
                    {
                        // Copying into y's existing nested instance, rather than replacing it,
                        // keeps that object's identity and updates its members in place.
                        var copierType = typeof(FastDeepCopy<>).MakeGenericType(new Type[] { pro.PropertyType });
                        var callCpFunc = Expression.Call(copierType.GetMethod("CopyObject", new[] { pro.PropertyType, pro.PropertyType }), fromExp, targetExp);
                        var blockExp = Expression.Block(objInstantiate, toObjInstantiate, callCpFunc);
                        body.Add(blockExp);
                    }
                }
            }
            //返回对象
            #region

            var returnTarget = Expression.Label(typeof(T));
            // The jump to returnTarget carries y out as the result. The label's default of y only
            // matters if the jump is never taken.
            body.Add(Expression.Return(returnTarget, y));
            body.Add(Expression.Label(returnTarget, y));
            var block = Expression.Block(body);
            Expression<Func<T, T, T>> fn = Expression.Lambda<Func<T, T, T>>(block, x, y);
            return fn.Compile();
            #endregion
        } 

        /// <summary>
        /// The copy is written into tOut, and that same instance is returned.
        /// </summary>
        public static T CopyObject(T tIn, T tOut)
        {
            return copyFunc(tIn, tOut);
        }
        /// <summary>
        /// For IListItem elements, target is merged rather than rebuilt. With target [A1, B1] and
        /// from [A2, C2], where A2.IsSame(A1), A1 is updated from A2, C2 is appended and B1 is
        /// kept. For other element types, target ends up holding exactly from's items, which are
        /// the same instances and not copies.
        /// </summary>
        public static void CopyList(List<T> from, List<T> target)
        {
            var isListItem = typeof(Hope.Common.Model.IListItem).IsAssignableFrom(typeof(T));
            if (!isListItem)
            {
                target.Clear();
            }
            foreach (var item in from)
            {

                if (isListItem)
                {
                    bool change = false;
                    // This is a linear scan of target for each source item, and only the first
                    // match found is updated.
                    foreach (var old in target)
                    {
                        if (((Hope.Common.Model.IListItem)item).IsSame(old))
                        {
                            CopyObject(item, old);
                            change = true;
                            break;
                        }
                    }
                    if (!change)
                    {
                        // The appended item is the source's own instance, so the two lists then
                        // share it.
                        target.Add(item);
                    }
                }
                else
                {
                    target.Add(item);
                }
            }

        }
    }

}
