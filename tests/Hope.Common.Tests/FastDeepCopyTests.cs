/*
 * Checks FastDeepCopy, which copies a source object's values into an existing target and returns
 * that target. It covers nested objects, lists, arrays, dictionaries, nullables and dates. Lists
 * of entities are merged by Id, while lists of other items are replaced. TypeCreatorExpressionTree
 * builds a subtype only when it derives from the generic base.
 */
using Hope.Common.Header;
using Hope.Common.Meta.Model;
using Hope.Common.Model;
using Hope.Common.Protocol;
using MongoDB.Bson;
using System;
using System.Collections.Generic;
using Xunit;

namespace Hope.Common.Tests
{
    public class FastDeepCopyTests
    {
        /// <summary>
        /// Covers members that an entity class doesn't: an array, a dictionary and a nullable int.
        /// </summary>
        public class Bag
        {
            public int[] Values { get; set; }

            public Dictionary<int, int> Counts { get; set; }

            public int? Limit { get; set; }
        }

        [Fact]
        public void CopyObjectCopiesNestedObjectsListsAndDates()
        {
            var from = new PlayerEntity
            {
                Id = ObjectId.GenerateNewId(),
                Name = "hero",
                Country = CountryTypeCode.魏,
                CreatedAt = new DateTime(2024, 5, 6, 7, 8, 9),
                Attribute = new CreatureAttribute { Hp = 50, HpMax = 100 },
                Gains = { new IntItem { Id = 1, V = 3 } }
            };
            var target = new PlayerEntity();
            // Keeps a reference to the target's own nested object so the test can prove that it is
            // filled in place rather than swapped out.
            var targetAttribute = target.Attribute;

            var result = FastDeepCopy<PlayerEntity>.CopyObject(from, target);

            Assert.Same(target, result);
            Assert.Equal(from.Id, target.Id);
            Assert.Equal("hero", target.Name);
            Assert.Equal(CountryTypeCode.魏, target.Country);
            Assert.Equal(from.CreatedAt, target.CreatedAt);
            // The nested object is reused and its fields are overwritten, while the Gains list in
            // the target is a separate instance from the source's list.
            Assert.Same(targetAttribute, target.Attribute);
            Assert.Equal(100, target.Attribute.HpMax);
            Assert.NotSame(from.Gains, target.Gains);
            Assert.Equal(3, Assert.Single(target.Gains).V);
        }

        [Fact]
        public void CopyObjectCopiesArraysDictionariesAndNullables()
        {
            var from = new Bag { Values = new[] { 1, 2 }, Counts = new Dictionary<int, int> { [1] = 10 }, Limit = 5 };

            var target = FastDeepCopy<Bag>.CopyObject(from, new Bag());

            Assert.Equal(new[] { 1, 2 }, target.Values);
            // The array and the dictionary are new instances with equal contents, so later edits
            // to the source don't reach the target.
            Assert.NotSame(from.Values, target.Values);
            Assert.Equal(from.Counts, target.Counts);
            Assert.NotSame(from.Counts, target.Counts);
            Assert.Equal(5, target.Limit);
        }

        [Fact]
        public void CopyListMergesEntitiesById()
        {
            var id = ObjectId.GenerateNewId();
            var old = new MailEntity { Id = id, Title = "old" };
            var target = new List<MailEntity> { old };
            var added = new MailEntity { Id = ObjectId.GenerateNewId(), Title = "added" };

            // The source item with the existing Id is copied into the old instance in place, and
            // the unmatched item is appended as the same instance.
            FastDeepCopy<MailEntity>.CopyList(new List<MailEntity> { new MailEntity { Id = id, Title = "new" }, added }, target);

            Assert.Equal(2, target.Count);
            Assert.Same(old, target[0]);
            Assert.Equal("new", old.Title);
            Assert.Same(added, target[1]);
        }

        [Fact]
        public void CopyListOfOtherItemsReplacesTheTarget()
        {
            var item = new IntItem { Id = 2 };
            var target = new List<IntItem> { new IntItem { Id = 1 } };

            // IntItem items carry no Id to merge on, so the target ends up holding exactly the
            // source's items and the old one is gone.
            FastDeepCopy<IntItem>.CopyList(new List<IntItem> { item }, target);

            Assert.Same(item, Assert.Single(target));
        }

        [Fact]
        public void TypeCreatorMakesTheChildTypeOrNull()
        {
            // AnimalEntity derives from EntityBase, so TryCreate returns a new instance. IntItem
            // does not, so TryCreate returns false.
            Assert.True(TypeCreatorExpressionTree<EntityBase>.TryCreate(typeof(AnimalEntity), out var entity));
            Assert.IsType<AnimalEntity>(entity);
            Assert.False(TypeCreatorExpressionTree<EntityBase>.TryCreate(typeof(IntItem), out _));
        }
    }
}
