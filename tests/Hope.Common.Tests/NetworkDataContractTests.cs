/*
 * Tests check the code-keyed dictionary form of entities and its reverse. A sample entity is
 * serialized into a byte-keyed dictionary and read back into fresh and prefilled targets. A list
 * of mail entities is turned into one dictionary per entry. Every type in the entity assembly is
 * scanned for clashing codes.
 */
using Hope.Client.Common;
using Hope.Common.Header;
using Hope.Common.Model;
using Hope.Common.Protocol;
using MongoDB.Bson;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Xunit;

namespace Hope.Common.Tests
{
    public class NetworkDataContractTests
    {
        /// <summary>
        /// Each property covers one case: a plain value, an enum, a list of items, a member flagged
        /// Ignore, a property with no attribute and an array.
        /// </summary>
        public class SampleEntity : EntityBase
        {
            [NetworkDataMember(Code = 1)]
            public int Level { get; set; }

            [NetworkDataMember(Code = 2)]
            public FormationAction Action { get; set; }

            [NetworkDataMember(Code = 3)]
            public List<IntItem> Gains { get; set; } = new List<IntItem>();

            [NetworkDataMember(Code = 4, Ignore = true)]
            public string Ignored { get; set; }

            public string Untagged { get; set; }

            [NetworkDataMember(Code = 5)]
            public int[] Scores { get; set; }
        }

        [Fact]
        public void EntityGoesToItsCodesAndBack()
        {
            var entity = new SampleEntity
            {
                Id = ObjectId.GenerateNewId(),
                Level = 7,
                Action = FormationAction.攻击,
                Gains = { new IntItem { Id = 1, V = 10 }, new IntItem { Id = 2, V = 20 } },
                Ignored = "ignored",
                Untagged = "untagged",
                Scores = new[] { 8, 9 }
            };

            // The entity is passed as its base type, so the contract must find the tagged members
            // of the runtime type.
            var dic = NetworkDataContract<EntityBase>.Serialize(entity);

            // Codes 4 and the untagged property are absent, while code 0 appears without a member
            // here and so comes from the base. The SortedSet makes key order irrelevant.
            Assert.Equal(new byte[] { 0, 1, 2, 3, 5 }, new SortedSet<byte>(dic.Keys));
            // The list property is stored as an object array, not as the original List.
            Assert.IsType<object[]>(dic[3]);
            var copy = (SampleEntity)NetworkDataContract<EntityBase>.Deserialize(dic, new SampleEntity());
            Assert.Equal(entity.Id, copy.Id);
            Assert.Equal(7, copy.Level);
            Assert.Equal(FormationAction.攻击, copy.Action);
            Assert.Equal(new[] { 10, 20 }, copy.Gains.ConvertAll(g => g.V));
            Assert.Equal(new[] { 8, 9 }, copy.Scores);
            Assert.Null(copy.Ignored);
            Assert.Null(copy.Untagged);

            // Removing code 1 and reading into a target whose Level is 3 checks that codes missing
            // from the dictionary leave the target's value untouched.
            dic.Remove(1);
            var kept = NetworkDataContract<EntityBase>.Deserialize(dic, new SampleEntity { Level = 3 });
            Assert.Equal(3, ((SampleEntity)kept).Level);
        }

        [Fact]
        public void ToDicListPutsEveryEntityIntoADictionary()
        {
            var mails = new List<MailEntity>
            {
                new MailEntity { Id = ObjectId.GenerateNewId(), Title = "a", Props = { new IntIntItem { Id = 1001, V = 2 } } },
                new MailEntity { Id = ObjectId.GenerateNewId(), Title = "b" }
            };

            var dicList = mails.ToDicList();

            Assert.Equal(2, dicList.Count);
            // Code 0 carries the entity Id, and the list keeps the input order.
            Assert.Equal(mails[1].Id, dicList[1][0]);
            Assert.Equal("a", dicList[0][2]);
            Assert.Equal(1001, ((IntIntItem)((object[])dicList[0][4])[0]).Id);
        }

        [Fact]
        public void EveryTypeGivesEachCodeToOneProperty()
        {
            foreach (var type in typeof(EntityBase).Assembly.GetTypes())
            {
                // Read-only properties and members flagged Ignore are left out, so only codes that
                // serialization would use are compared.
                var codes = type.GetProperties()
                    .Where(p => p.CanWrite)
                    .Select(p => p.GetCustomAttribute<NetworkDataMemberAttribute>())
                    .Where(a => a != null && !a.Ignore)
                    .Select(a => a.Code)
                    .ToList();
                // A count that shrinks under Distinct means two properties share a code, and the
                // type's full name is reported.
                Assert.True(codes.Count == codes.Distinct().Count(), type.FullName + " gives one code to two properties");
            }
        }
    }
}
