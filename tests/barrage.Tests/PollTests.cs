/*
 * Checks the pollers against a local Python live server that serves one room, and checks AppData's
 * queue. LiveApi starts the server once for the class; each test constructor clears AppData and
 * logs in to room 7 with the session and secret the room file expects, so requests are signed with
 * the right key. Static login state is shared, which the assembly-wide no-parallel setting in
 * SignTests keeps from clashing.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using barrage.comment;
using barrage.data;
using barrage.enterLiveRoom;
using barrage.giftRecord;
using barrage.liveRoomCondition;
using barrage.model;
using barrage.utils;
using Xunit;

namespace barrage.Tests
{
    /// <summary>
    /// Runs stubs/liveapi.py on a free port with a room of the tests' own.
    /// </summary>
    public class LiveApi : IDisposable
    {
        /// <summary>
        /// The room: two arrivals, two comments and one gift, with the ids and levels the
        /// assertions below expect.
        /// </summary>
        private const string Room = @"{""session_key"": ""sk"", ""user_secret_key"": ""usk"", ""rooms"": {""7"": {
 ""arrivals"": [{""userId"": 11, ""userName"": ""ann"", ""upTime"": 1000, ""state"": 1, ""userStarLevelInfoMessage"": {""level"": 3}},
               {""userId"": 12, ""userName"": ""bob"", ""upTime"": 2000, ""state"": 1, ""userStarLevelInfoMessage"": {""level"": 40}}],
 ""comments"": [{""id"": 21, ""userId"": 11, ""userName"": ""ann"", ""content"": ""hi"", ""time"": 3000, ""userStarLevelInfoMessage"": {""level"": 3},
                 ""liveVipInfoResponse"": {""liveVipState"": 0}, ""planetNobilityUserInfo"": {""level"": 0}, ""isGuard"": false},
                {""id"": 22, ""userId"": 12, ""userName"": ""bob"", ""content"": ""yo"", ""time"": 4000, ""userStarLevelInfoMessage"": {""level"": 40},
                 ""liveVipInfoResponse"": {""liveVipState"": 1}, ""planetNobilityUserInfo"": {""level"": 2}, ""isGuard"": true}],
 ""gifts"": [{""id"": 31, ""fromUserId"": 12, ""formUserName"": ""bob"", ""giftName"": ""rose"", ""giftCount"": 5, ""sendGiftTime"": 5000, ""userStarLevelInfoMessage"": {""level"": 40}}]}}}";

        private readonly Process server;

        public LiveApi()
        {
            var roomFile = Path.GetTempFileName();
            File.WriteAllText(roomFile, Room);
            // Port 0 lets the OS pick a free port; the listener is stopped so the server can bind
            // that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint) listener.LocalEndpoint).Port;
            listener.Stop();
            server = Process.Start(new ProcessStartInfo("python3",
                $"\"{Path.Combine(Paths.Root, "stubs", "liveapi.py")}\" \"{roomFile}\" {port}") {UseShellExecute = false});
            FenteVanApi.ApiUrl = $"http://127.0.0.1:{port}/";
            // Waits up to 100 tries of 100 ms, about 10 s, for a connection; after the last
            // failure the constructor returns anyway.
            for (var i = 0; i < 100; i++)
                try
                {
                    new TcpClient("127.0.0.1", port).Close();
                    return;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
        }

        public void Dispose()
        {
            // Stops the server once every test in the class has run.
            server.Kill();
        }
    }

    public class PollTests : IClassFixture<LiveApi>
    {
        public PollTests(LiveApi api)
        {
            AppData.Reset();
            LoginUserInfo.session_key = "sk";
            LoginUserInfo.user_secret_key = "usk";
            LoginUserInfo.user_id = 5;
            LoginUserInfo.live_room_id = 7;
            // Reset so each test fetches arrivals from the start.
            EnterLiveRoomRequest.lastId = 0;
        }

        [Fact]
        public void ArrivalsArriveOnceAndMoveTheCursor()
        {
            // Two calls: the second must add nothing, so ann and bob appear once and lastId stops
            // at 2.
            new EnterLiveRoomController().Excute();
            new EnterLiveRoomController().Excute();

            var arrivals = AppData.getAllData();
            Assert.Equal(new[] {"ann", "bob"}, arrivals.Select(m => m.userName));
            Assert.All(arrivals, m => Assert.Equal(MSGTYPE.ENTER, m.msgType));
            Assert.Equal(2, EnterLiveRoomRequest.lastId);
            Assert.False(LoginUserInfo.bGetUser);
        }

        [Fact]
        public void CommentsCarryTheGuardVipAndNobilityFlags()
        {
            LoginUserInfo.bGetComment = true;
            new CommentController().Excute();

            var comments = AppData.getAllData();
            Assert.Equal(new[] {"hi", "yo"}, comments.Select(m => m.objectDescription));
            // 0 for ann; 7 for bob, who is guard, vip and noble.
            Assert.Equal(new[] {0, 7}, comments.Select(m => m.user_flag));
            Assert.Equal(2, comments[1].nobile_level);
            Assert.Equal(40, comments[1].user_level);
            Assert.False(LoginUserInfo.bGetComment);
        }

        [Fact]
        public void GiftsUpToTheNewestRecordArrive()
        {
            // 31 is the room's newest gift id, so its one gift is fetched.
            GiftRecordRequest.recordId = 31;
            new GiftRecordController().Excute();

            var gift = Assert.Single(AppData.getAllData());
            Assert.Equal(("bob", "rose", 5, MSGTYPE.GIFT), (gift.userName, gift.objectDescription, gift.count, gift.msgType));
        }

        [Fact]
        public void ConditionRaisesOnlyTheFlagWhoseCounterChanged()
        {
            // Arrivals and gift match the room, but comments are 1 against its 2, so only
            // bGetComment goes up and comment_count takes the new value.
            LoginUserInfo.user_count = 2;
            LoginUserInfo.comment_count = 1;
            LoginUserInfo.gift_newest_record_id = 31;
            LoginUserInfo.bGetUser = LoginUserInfo.bGetComment = LoginUserInfo.bGetGift = false;

            new LiveRoomConditionController().Excute();

            Assert.False(LoginUserInfo.bGetUser);
            Assert.True(LoginUserInfo.bGetComment);
            Assert.False(LoginUserInfo.bGetGift);
            Assert.Equal(2, LoginUserInfo.comment_count);
            Assert.False(LiveRoomConditionController.bRunning);
        }

        [Fact]
        public void AWrongSecretGetsNoDataButClearsTheFlag()
        {
            // The signature no longer matches; the controller clears the flag only on a 200 reply,
            // so the server still answers 200, but no comments arrive.
            LoginUserInfo.user_secret_key = "wrong";
            LoginUserInfo.bGetComment = true;
            new CommentController().Excute();

            Assert.Empty(AppData.getAllData());
            Assert.False(LoginUserInfo.bGetComment);
        }

        [Fact]
        public async Task ArrivalsQueuedWhileTheDisplayDrainsAreAllKept()
        {
            // A room that has run for a while: each arrival check walks every message shown so far.
            AppData.initData(Enumerable.Repeat(new RRMessage(), 50000).ToList());
            // Drains the 50000 so they count as shown; each addEnterMsg then checks them all,
            // slowing the producer while the loop below drains at the same time.
            AppData.getAllData();
            var poller = Task.Run(() =>
            {
                for (var id = 1; id <= 200; id++)
                    AppData.addEnterMsg(id, id, "user", 1);
            });
            var shown = 0;
            while (!poller.IsCompleted)
            {
                shown += AppData.getAllData().Count;
                Thread.Sleep(1);
            }
            await poller;

            // Each of the 200 arrivals must be counted exactly once: those drained during the loop
            // plus what is left.
            Assert.Equal(200, shown + AppData.getAllData().Count);
        }

        [Fact]
        public void RepeatsAreDropped()
        {
            // The same comment twice is kept once; bob's second arrival, after a drain, is dropped
            // too, while the gift is new.
            AppData.addCommentMsg(1, 11, "ann", 21, "hi", 3, 0, 0);
            AppData.addCommentMsg(1, 11, "ann", 21, "hi", 3, 0, 0);
            AppData.addEnterMsg(1, 12, "bob", 40);
            AppData.getAllData();
            AppData.addEnterMsg(2, 12, "bob", 40);
            AppData.addGiftMsg(2, 12, "bob", 31, "rose", 1, 40);

            // Only the gift is left after the drain; appAllData holds comment 21, bob's first
            // arrival and the gift.
            Assert.Equal(new[] {31L}, AppData.getAllData().Select(m => m.objectId));
            Assert.Equal(3, AppData.appAllData.Count);
        }
    }
}
