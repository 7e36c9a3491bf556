/*
 * Spot-checks model helpers. It confirms that every SubEventCode name has a distinct value. It
 * covers LandVector's region, distance, text form and its round trip through LandVectorClass, and
 * hex string parsing together with ObjectId formatting. It also covers VideoRecord's chained
 * action builders, the conversion of stored battle logs to their network forms, and how
 * ServerObject forms its url.
 */
using Hope.Client.Common;
using Hope.Common.Code;
using Hope.Common.Model;
using Hope.Common.Protocol;
using MongoDB.Bson;
using System;
using System.Linq;
using Xunit;

namespace Hope.Common.Tests
{
    public class ModelTests
    {
        [Fact]
        public void EverySubEventHasItsOwnCode()
        {
            var codes = Enum.GetValues<SubEventCode>();
            // Enum values that share a number would collapse under Distinct, so the count of
            // distinct values would fall below the count of names.
            Assert.Equal(Enum.GetNames<SubEventCode>().Length, codes.Distinct().Count());
        }

        [Fact]
        public void LandVectorKnowsItsRegionAndDistance()
        {
            var vector = new LandVector(9, 13);

            Assert.Equal("D2", vector.Region.ToString());
            // The points (0,0) and (3,4) form a 3-4-5 right triangle, so the distance is exactly
            // 5.
            Assert.Equal(5, new LandVector(0, 0).Distance(new LandVector(3, 4)));
            Assert.Equal("X:9,Y:13", vector.ToString());
            // Converting to LandVectorClass and back has to give an equal LandVector under its ==
            // operator.
            Assert.True(vector.LandVectorClass().LandVector() == vector);
        }

        [Fact]
        public void HexStringsGoToBytesAndBack()
        {
            Assert.Equal(new byte[] { 0x0A, 0xBC }, "0aBC".ToByteArray());
            // A string of odd length is read as if it had a leading zero, so "aBC" gives 0A BC,
            // the same bytes as "0aBC".
            Assert.Equal(new byte[] { 0x0A, 0xBC }, "aBC".ToByteArray());
            Assert.False(ProtocolUtils.TryParseHexString("0g", out _));
            // TryParseHexString reports a bad digit by returning false, while ToByteArray throws
            // FormatException for the same kind of input.
            Assert.Throws<FormatException>(() => "zz".ToByteArray());

            var id = ObjectId.GenerateNewId();
            // FromByteArray has to produce the same hex text that ObjectId.ToString gives for
            // those 12 bytes.
            Assert.Equal(id.ToString(), ProtocolUtils.FromByteArray(id.ToByteArray()));
        }

        [Fact]
        public void VideoRecordChainsActions()
        {
            var record = VideoRecord.Create("owner");

            // Every builder returns the action itself, so the calls chain. The action's FromId is
            // taken from the record's owner.
            var action = record.AddAction("target").SetCombo(3).SetCloseCombat().AddHurt("target", -20).RemoveModel("dead");

            Assert.Same(action, Assert.Single(record.ActionList));
            Assert.Equal(("owner", "target", (byte)3, true), (action.FromId, action.TargetId, action.Combo, action.CloseCombat));
            var hurt = Assert.Single(action.HurtResults);
            // AddHurt sets only the id and the HP change, so MP stays 0 and the miss, crit and
            // fatal flags stay false.
            Assert.Equal(("target", -20, 0, false, false, false), (hurt.Id, hurt.HpChanged, hurt.MpChanged, hurt.Miss, hurt.Crit, hurt.Fatal));
            Assert.Equal("dead", Assert.Single(action.ModelsRemoveList));
        }

        [Fact]
        public void StoredLogsTurnIntoTheirNetworkViews()
        {
            var log = new SLGFormationLogEntity
            {
                Id = ObjectId.GenerateNewId(),
                Title = "t",
                Content = "c",
                Win = true,
                FormationAction = FormationAction.侦查,
                CreatedAt = new DateTime(2024, 1, 1),
                LandVector = new LandVectorClass { X = 9, Y = 13 }
            };
            var info = log.GetInfo();
            Assert.Equal((log.Id, "t", "c", true, FormationAction.侦查, log.CreatedAt), (info.Id, info.Title, info.Content, info.Win, info.FormationAction, info.CreatedAt));
            // The view's LandVector comes from the stored X and Y, so (9,13) again gives region
            // D2.
            Assert.Equal("D2", info.LandVector.Region.ToString());

            var item = new SLGBattleLogItem { OwnerName = "me", LandVector = new LandVectorClass { X = 1, Y = 2 }, SoldierLoseAmount = 40, GetWood = 7 }.Info();
            Assert.Equal(("me", 40, 7), (item.OwnerName, item.SoldierLoseAmount, item.GetWood));
            Assert.True(item.LandVector == new LandVector(1, 2));

            // url is built as the ip, a colon and then the port.
            Assert.Equal("host:8080", new ServerObject { server_ip = "host", server_port = 8080 }.url);
        }
    }
}
