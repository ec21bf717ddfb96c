/*
 * Saves messages for two rooms into a fresh msg.db through RRMessageService, then reads back room
 * 7. It expects that room's two messages in saving order with every field intact, and that Clear
 * empties both rooms.
 */
using System.IO;
using System.Collections.Generic;
using barrage.model;
using Cydenix.Service;
using Xunit;

namespace barrage.Tests
{
    public class StoreTests
    {
        /// <summary>
        /// Every field gets a non-default value, so a column lost in saving or reading shows up as
        /// a mismatch.
        /// </summary>
        private static RRMessage Message(long roomId, int msgType, string userName, string text)
        {
            return new RRMessage
            {
                roomId = roomId, msgType = msgType, userId = 12, userName = userName, objectId = 31,
                objectDescription = text, count = 5, createTime = 5000, user_level = 40, nobile_level = 2, user_flag = 7
            };
        }

        [Fact]
        public void SavedMessagesComeBackPerRoomAndClearEmptiesTheStore()
        {
            Directory.SetCurrentDirectory(System.AppDomain.CurrentDomain.BaseDirectory);
            RRMessageService.Init(Path.Combine(Paths.NewFolder(), "msg.db"));
            var saved = new List<RRMessage>
            {
                Message(7, MSGTYPE.COMMENT, "say \"hi\"", "it's \"quoted\""),
                Message(8, MSGTYPE.GIFT, "other", "rose"),
                Message(7, MSGTYPE.GIFT, "bob", "rose")
            };
            Assert.True(RRMessageService.SaveAllMessage(saved));

            var room = RRMessageService.GetAllMessage(7);
            Assert.Equal(2, room.Count);
            // id is given by the store; the saved objects leave it unset, so a positive id shows
            // it was read back.
            Assert.True(room[0].id > 0);
            var expected = saved[0];
            Assert.Equal(
                (expected.roomId, expected.msgType, expected.userId, expected.userName, expected.objectId,
                    expected.objectDescription, expected.count, expected.createTime, expected.user_level,
                    expected.nobile_level, expected.user_flag),
                (room[0].roomId, room[0].msgType, room[0].userId, room[0].userName, room[0].objectId,
                    room[0].objectDescription, room[0].count, room[0].createTime, room[0].user_level,
                    room[0].nobile_level, room[0].user_flag));
            // The room-8 message was saved between the two but is not returned.
            Assert.Equal("bob", room[1].userName);

            // Clear reports success and leaves neither room with messages.
            Assert.True(RRMessageService.Clear());
            Assert.Empty(RRMessageService.GetAllMessage(7));
            Assert.Empty(RRMessageService.GetAllMessage(8));
        }
    }
}
