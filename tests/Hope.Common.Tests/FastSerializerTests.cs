/*
 * Round-trips entities and contracts through FastSerializer and checks what comes back. It covers
 * every kind of wire value: numbers, ObjectIds, strings, dates, enums, custom structs, lists,
 * arrays and dictionaries. It also checks that null members are skipped so that defaults survive.
 * With debugMode off, it inspects the raw code dictionary to see that only tagged properties are
 * written, and then rebuilds the entity through NetworkDataContract.
 */
using Hope.Common.Model;
using Hope.Common.Protocol;
using MongoDB.Bson;
using System;
using System.Collections.Generic;
using Xunit;

namespace Hope.Common.Tests
{
    /// <summary>
    /// FastSerializer fixes Debuger.debugMode for each type at its first use, so these tests stay
    /// in one class and run one after another.
    /// </summary>
    public class FastSerializerTests
    {
        public class ArrayHolder
        {
            public int[] Values { get; set; }

            public string[] Names { get; set; }
        }

        /// <summary>
        /// FastSerializer&lt;T&gt;.Deserialize returns object, so the result is cast back to T.
        /// </summary>
        private static T RoundTrip<T>(T value)
        {
            return (T)FastSerializer<T>.Deserialize(FastSerializer<T>.Serialize(value));
        }

        [Fact]
        public void EveryKindOfValueComesBack()
        {
            var animal = RoundTrip(new AnimalEntity
            {
                Id = ObjectId.GenerateNewId(),
                OwnerId = ObjectId.GenerateNewId(),
                NickName = "tiger",
                Level = 12,
                Active = true,
                Exp = 1L << 40,
                Growth = -3,
                Star = 4,
                Attribute = new CreatureAttribute { Hp = 80, MpMax = 60 },
                Gains = { new IntItem { Id = 1, V = 300 } },
                FixSpells = { new ByteItem { Id = 2, V = 3 }, new ByteItem { Id = 4, V = 5 } }
            });
            Assert.NotEqual(ObjectId.Empty, animal.Id);
            Assert.Equal("tiger", animal.NickName);
            Assert.Equal(12, animal.Level);
            Assert.True(animal.Active);
            Assert.Equal(1L << 40, animal.Exp);
            Assert.Equal(-3, animal.Growth);
            Assert.Equal(4, animal.Star);
            Assert.Equal(60, animal.Attribute.MpMax);
            Assert.Equal(300, Assert.Single(animal.Gains).V);
            // ConvertAll keeps the order, so this also checks that list items come back in the
            // order they were written.
            Assert.Equal(new byte[] { 3, 5 }, animal.FixSpells.ConvertAll(s => s.V));

            var createdAt = new DateTime(2024, 5, 6, 7, 8, 9);
            var mail = RoundTrip(new MailEntity { CreatedAt = createdAt, Props = { new IntIntItem { Id = 70000, V = 2 } } });
            Assert.Equal(createdAt, mail.CreatedAt);
            Assert.Equal(70000, Assert.Single(mail.Props).Id);

            var formation = RoundTrip(new FormationFullInfo { FormationAction = FormationAction.集结, TargetVector = new LandVector(9, 13), OwnerName = "me" });
            Assert.Equal(FormationAction.集结, formation.FormationAction);
            Assert.Equal(new LandVector(9, 13), formation.TargetVector);
            Assert.Equal("me", formation.OwnerName);

            Assert.Equal(new Vector(1.5f, -2f, 3f), RoundTrip(new MmoItemContract { Position = new Vector(1.5f, -2f, 3f) }).Position);

            var lottery = RoundTrip(new LotteryExchangeEntity { ExchangeCount = { [1] = 10, [2] = 20 } });
            Assert.Equal(new Dictionary<int, int> { [1] = 10, [2] = 20 }, lottery.ExchangeCount);

            // A list of bytes goes through the List tag item by item and must still land in the
            // entity's byte list.
            Assert.Equal(new byte[] { 0, 1, 2 }, RoundTrip(new DailyCheckinEntity { CheckinList = { 0, 1, 2 } }).CheckinList);

            // Arrays travel as lists and come back as object[]; this checks that they are rebuilt
            // into int[] and string[].
            var arrays = RoundTrip(new ArrayHolder { Values = new[] { 4, 5 }, Names = new[] { "a", "b" } });
            Assert.Equal(new[] { 4, 5 }, arrays.Values);
            Assert.Equal(new[] { "a", "b" }, arrays.Names);
        }

        [Fact]
        public void NullValuesAreLeftOut()
        {
            // Null members are not written, so the freshly created entity keeps its defaults:
            // Gains is empty and Attribute exists with Hp 0.
            var animal = RoundTrip(new AnimalEntity { NickName = null, Gains = null, Attribute = null, Level = 2 });

            Assert.Null(animal.NickName);
            Assert.Empty(animal.Gains);
            Assert.Equal(0, animal.Attribute.Hp);
            Assert.Equal(2, animal.Level);
        }

        [Fact]
        public void OutsideDebugModeOnlyTaggedPropertiesTravel()
        {
            var equipment = new PlayerEquipmentEntity
            {
                Id = ObjectId.GenerateNewId(),
                Level = 9,
                RefineGains = { new IntItem { Id = 6, V = 7 } },
                SBPropEntity = new PropEntity { Amount = 1 }
            };
            // The setting is restored in finally so that a failed assert can't leave debug mode
            // off for the other tests.
            Debuger.debugMode = false;
            try
            {
                var message = FastSerializer<PlayerEquipmentEntity>.Serialize(equipment);

                var dic = new Dictionary<byte, object>();
                HopeProtocol.Deserialize(message, dic);
                // The keys are exactly the codes that were written: code 0 from EntityBase plus
                // the entity's own codes. A SortedSet makes the comparison independent of write
                // order.
                Assert.Equal(new byte[] { 0, 1, 2, 3, 4, 5, 6, 9, 12 }, new SortedSet<byte>(dic.Keys));
                // Code 4 holds a list, which reads back as object[] before NetworkDataContract
                // converts it.
                Assert.IsType<object[]>(dic[4]);
                var copy = NetworkDataContract<PlayerEquipmentEntity>.Deserialize(dic, new PlayerEquipmentEntity());
                Assert.Equal(equipment.Id, copy.Id);
                Assert.Equal(9, copy.Level);
                Assert.Equal(7, Assert.Single(copy.RefineGains).V);
                // Deserializing the whole message leaves SBPropEntity null, so that property did
                // not travel.
                Assert.Null(((PlayerEquipmentEntity)FastSerializer<PlayerEquipmentEntity>.Deserialize(message)).SBPropEntity);
            }
            finally
            {
                Debuger.debugMode = true;
            }
        }
    }
}
