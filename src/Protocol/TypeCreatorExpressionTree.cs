/*
 * Creates instances of a type chosen at run time through compiled factory delegates, cached per
 * type and returned as TParent. GetNewFunction builds and caches each factory, and the TryCreate
 * overloads call it and report whether the result is non-null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace Hope.Common.Protocol
{
    public static class TypeCreatorExpressionTree<TParent>
    {
        
        /// <summary>
        /// One factory per child type for this TParent. Each is built once and never removed.
        /// </summary>
        private static readonly Dictionary<Type, Func<TParent>> ChildDictionary = new Dictionary<Type, Func<TParent>>();

        /// <summary>
        /// Uses the public parameterless constructor. Without one, ctor is null and building fails.
        /// If childType does not derive from TParent, TypeAs makes the factory return null.
        /// </summary>
        public static Func<TParent> GetNewFunction(Type childType)
        {
            bool isGet = ChildDictionary.TryGetValue(childType, out var childCreator);
            if (isGet)
                return childCreator;

            // The block stores the new object in a variable and returns it through a label, whose
            // value becomes the block's value.
            var y = Expression.Parameter(childType, "c");
            var lab = Expression.Label(childType);
            var ctor = childType.GetConstructor(Type.EmptyTypes);
            var body = Expression.Block(new[] { y},
                 Expression.Assign(y, Expression.New(ctor)),
                 Expression.Return(lab, y), Expression.Label(lab, y)
              );

            // The lambda takes no parameters, and each call constructs a fresh object.
            var lambdaExpression = Expression.Lambda<Func<TParent>>(Expression.TypeAs(body,typeof(TParent)));
            childCreator = lambdaExpression.Compile();
            ChildDictionary.Add(childType, childCreator);

            return childCreator;
        }

        public static bool TryCreate(Type childType, out TParent parent)
        {
            // With TParent as a base class and childType one of its subclasses, this returns a new
            // subclass instance and true.
            parent = GetNewFunction(childType)();

            return parent != null;
        }

        public static bool TryCreate(out TParent parent)
        {
            // Creates TParent itself, so TParent needs a public parameterless constructor. An
            // abstract TParent cannot be built.
            parent = GetNewFunction(typeof(TParent))();

            return parent != null;
        }
    }
}
