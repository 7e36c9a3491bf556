/*
 * Checks CustomProtocol in two groups. The first is whole-object data-contract round trips,
 * including the rejection of a type the reader doesn't accept. The second is each fixed-layout
 * codec that HopeProtocol registers, plus BattleUnitId's byte packing and its equality operators.
 * Each codec test passes a value through its serializer and deserializer and compares fields, and
 * for Vector it also pins the exact bytes.
 */
using Hope.Client.Common;
using Hope.Common.Model;
using Hope.Common.Protocol;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Xunit;

namespace Hope.Common.Tests
{
    public class CustomProtocolTests
    {
        [Fact]
        public void DataContractsGoAndComeBack()
        {
            var items = new List<IntItem> { new IntItem { Id = 3, V = -9 } };
            var names = new Dictionary<int, string> { [1] = "one", [2] = "two" };

            // The cast to List<IntItem> succeeds, so this path returns the original collection
            // type and not object[] as HopeProtocol lists do.
            var itemsBack = (List<IntItem>)CustomProtocol.DeserializeDataContract(CustomProtocol.SerializeDataContract(items));
            var namesBack = CustomProtocol.DeserializeDataContract(CustomProtocol.SerializeDataContract(names));

            Assert.Equal(-9, Assert.Single(itemsBack).V);
            Assert.Equal(names, namesBack);
        }

        [Fact]
        public void DataContractOfATypeOutsideTheAllowedOnesIsRefused()
        {
            // Writing a StringBuilder succeeds, but reading it back throws SerializationException.
            // A List<IntItem> and a Dictionary<int, string> are read without complaint.
            var data = CustomProtocol.SerializeDataContract(new StringBuilder("x"));

            Assert.Throws<SerializationException>(() => CustomProtocol.DeserializeDataContract(data));
        }

        [Fact]
        public void EveryCodecGivesBackWhatItWasHanded()
        {
            // Pins the Vector layout as three big-endian 4-byte floats: 1.5f is 3F C0 00 00, -2f
            // is C0 00 00 00 and 0f is all zeros. This byte order is the reverse of BinaryWriter's
            // little-endian order.
            Assert.Equal(new byte[] { 0x3F, 0xC0, 0, 0, 0xC0, 0, 0, 0, 0, 0, 0, 0 }, CustomProtocol.SerializeVector(new Vector(1.5f, -2f, 0f)));
            Assert.Equal(new Vector(1.5f, -2f, 8f), CustomProtocol.DeserializeVector(CustomProtocol.SerializeVector(new Vector(1.5f, -2f, 8f))));

            // The values sit at width edges: -100000 and 70000 need more than 16 bits, and 255 is
            // the top of a byte. A codec that narrowed a field would lose them.
            var gain = (IntItem)CustomProtocol.DeserializeGain(CustomProtocol.SerializeGain(new IntItem { Id = 7, V = -100000 }));
            Assert.Equal((7, -100000), (gain.Id, gain.V));
            var spell = (ByteItem)CustomProtocol.DeserializeSpell(CustomProtocol.SerializeSpell(new ByteItem { Id = 8, V = 255 }));
            Assert.Equal((8, 255), (spell.Id, spell.V));
            var intInt = (IntIntItem)CustomProtocol.DeserializeIntInt(CustomProtocol.SerializeIntInt(new IntIntItem { Id = 70000, V = -1 }));
            Assert.Equal((70000, -1), (intInt.Id, intInt.V));
            var requirement = (PropRequirementItem)CustomProtocol.DeserializePropRequirementItem(
                CustomProtocol.SerializePropRequirementItem(new PropRequirementItem { PropTypeId = 1001, RequirementAmount = 5, RealAmount = 3 }));
            Assert.Equal((1001, 5, 3), (requirement.PropTypeId, requirement.RequirementAmount, requirement.RealAmount));

            Assert.Equal(new LandRegion(3, 4), CustomProtocol.DeserializeLandRegion(CustomProtocol.SerializeLandRegion(new LandRegion(3, 4))));
            Assert.Equal(new LandVector(-7, 300), CustomProtocol.DeserializeLandVector(CustomProtocol.SerializeLandVector(new LandVector(-7, 300))));

            var time = new DateTime(2023, 1, 2, 3, 4, 5, 600);
            // The DateTime codec keeps whole seconds only, so 03:04:05.600 comes back as
            // 03:04:05.000.
            Assert.Equal(time.AddMilliseconds(-600), CustomProtocol.DeserializeDateTime(CustomProtocol.SerializeDateTime(time)));

            var box = (BoundingBox)CustomProtocol.DeserializeBoundingBox(CustomProtocol.SerializeBoundingBox(
                new BoundingBox { Min = new Vector(-1f, -2f, -3f), Max = new Vector(4f, 5f, 6f) }));
            Assert.Equal((new Vector(-1f, -2f, -3f), new Vector(4f, 5f, 6f)), (box.Min, box.Max));
        }

        [Fact]
        public void BattleUnitIdGoesToAByteAndBack()
        {
            // Each sample has to survive ToByte followed by FromByte. The == and != checks use the
            // type's own operators, and they compare across both the first and second name
            // segments.
            foreach (var id in new[] { BattleUnitId.R_F_1, BattleUnitId.R_B_5, BattleUnitId.B_F_3, BattleUnitId.B_B_2 })
            {
                Assert.True(BattleUnitId.FromByte(id.ToByte()) == id);
            }
            // Pins one concrete byte value so that any change to the packing shows up here.
            Assert.Equal(225, BattleUnitId.B_B_5.ToByte());
            Assert.True(BattleUnitId.R_F_1 != BattleUnitId.R_F_2);
            Assert.False(BattleUnitId.B_B_1 != BattleUnitId.B_B_1);
            Assert.True(BattleUnitId.R_F_1 != BattleUnitId.B_F_1);
            Assert.True(BattleUnitId.B_F_1.IsValid());
            Assert.False(BattleUnitId.Nil.IsValid());
        }
    }
}
