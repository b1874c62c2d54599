// Stand-in for the game's server: the version and server-list JSON, the login API and every MessageSender command, on 127.0.0.1.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Threading;
using Google.Protobuf;
using Protobuf;

namespace GameServerStub
{
    /// <summary>
    /// HttpListener on 127.0.0.1. GET .../client-versions.json (CheckClientVersion), GET .../version.json
    /// (DownLoadServerJson), POST .../auth/login (LanmerixWebLogin), POST .../report/active (ad tracking), and
    /// any POST with a `cmd` header: a MessageSender command, answered with headers cmd, status and serverTime
    /// and the response message the caller parses. Commands are grouped by feature in the *Handlers.cs files.
    /// </summary>
    public partial class GameServer
    {
        /// <summary>The client version this server accepts and announces (an update raises it).</summary>
        public string ClientVersion { get; set; } = "1.0";

        /// <summary>While set, the game server is down for maintenance: the login API says so and serves this text
        /// as the notice (maintain-notice.json).</summary>
        public string MaintainNotice { get; set; }

        /// <summary>How far the server's clock runs ahead of this machine's, in milliseconds (one clock for the
        /// process).</summary>
        public static long ClockOffsetMs { get; set; }

        /// <summary>The day whose rotations (the missions, their reward, the daily star's piece) are served; null:
        /// today.</summary>
        public static int? RotationDay { get; set; }

        /// <summary>Values of the `status` header.</summary>
        public static class Status
        {
            public const int Success = 0;
            /// <summary>Already done: exhibition already unlocked, reward already collected, already bound.</summary>
            public const int AlreadyDone = 1;
            /// <summary>Not enough money or items, or a limit reached.</summary>
            public const int NotEnough = 2;
            /// <summary>ReqPlayerBind: this player is already bound to that SDK.</summary>
            public const int AlreadyBound = 2;
            /// <summary>ReqPlayerLogin with a client version the server no longer takes.</summary>
            public const int VersionRefused = 3;
            /// <summary>A request that names nothing the server knows, or a wrong account/token.</summary>
            public const int Invalid = 4;
            /// <summary>The token is unknown: MessageSender ends the session.</summary>
            public const int SessionEnded = 999;
        }

        public class Reply
        {
            public int Status;
            public IMessage Message;

            public Reply(int status, IMessage message)
            {
                Status = status;
                Message = message;
            }
        }

        static Reply Ok(IMessage message) => new Reply(Status.Success, message);
        static Reply Fail(int status) => new Reply(status, null);

        const string ServerId = "1";
        const long DayMs = 24L * 60 * 60 * 1000;
        /// <summary>Days begin at midnight UTC+8, the time zone TimeManager assumes for the server.</summary>
        const long ZoneMs = 8L * 60 * 60 * 1000;

        readonly object gate = new object();
        readonly Tables tables;
        /// <summary>The draws' dice; a test may seed it so that a run repeats.</summary>
        public Random Random { get; set; } = new Random();
        readonly List<PlayerState> players = new List<PlayerState>();
        /// <summary>Accounts by "platform:username" of the login API (and by "agent:account" once bound).</summary>
        readonly Dictionary<string, PlayerState> logins = new Dictionary<string, PlayerState>();
        HttpListener listener;
        Thread loop;
        int lastAccount = 10000;
        int lastOrder;

        public int Port { get; private set; }

        /// <summary>Reads the game's tables from Resources/Data beside the program.</summary>
        public GameServer()
        {
            tables = new Tables(Path.Combine(AppContext.BaseDirectory, "Resources", "Data"));
        }

        string BaseUrl => "http://127.0.0.1:" + Port + "/";

        /// <summary>Starts listening on 127.0.0.1:<paramref name="port"/>; 0 takes a free port (see Port).</summary>
        public void Start(int port)
        {
            if (port == 0)
            {
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            Port = port;
            listener = new HttpListener();
            listener.Prefixes.Add(BaseUrl);
            listener.Start();
            loop = new Thread(Listen) { IsBackground = true, Name = "GameServer" };
            loop.Start();
        }

        public void Stop()
        {
            if (listener == null)
                return;
            listener.Close();
            loop.Join();
            listener = null;
        }

        void Listen()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    // Stop closed the listener.
                    return;
                }
                ThreadPool.QueueUserWorkItem(_ => Serve(context));
            }
        }

        void Serve(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            string path = request.Url.AbsolutePath;
            try
            {
                string cmd = request.Headers["cmd"];
                if (cmd == null)
                    Console.WriteLine(request.HttpMethod + " " + path);
                if (request.HttpMethod == "POST" && cmd != null)
                    Command(context, short.Parse(cmd));
                else if (path.EndsWith("/client-versions.json"))
                    WriteJson(context, VersionInfo());
                else if (path.EndsWith("/version.json"))
                    WriteJson(context, ServerList());
                else if (request.HttpMethod == "POST" && path.EndsWith("/auth/login"))
                    WriteJson(context, WebLogin(ReadForm(request)));
                else if (path.EndsWith("/maintain-notice.json") && MaintainNotice != null)
                    WriteJson(context, Notice());
                else if (request.HttpMethod == "POST" && path.EndsWith("/report/active"))
                    WriteText(context, 200, "ok");
                else
                    WriteText(context, 404, "not found");
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(request.HttpMethod + " " + path + ": " + e.Message);
                try
                {
                    WriteText(context, 500, e.Message);
                }
                catch (Exception)
                {
                    // The client is gone or the server stopped: nobody is left to answer.
                }
            }
        }

        #region JSON endpoints

        /// <summary>The client versions that CheckClientVersion reads (VersionInfo).</summary>
        object VersionInfo()
        {
            var platform = new { download = BaseUrl, current = ClientVersion, supported = new[] { ClientVersion }, force = new string[0] };
            var notes = new { title = "Version " + ClientVersion, content = "" };
            return new
            {
                platforms = new { iOS = platform, Android = platform },
                versions = new[] { new { version = ClientVersion, languages = new { version = ClientVersion, EN = notes, CN = notes } } }
            };
        }

        /// <summary>The server list that DownLoadServerJson reads (ServerList); the login API is this server.</summary>
        object ServerList()
        {
            return new
            {
                _serverVersion = ClientVersion,
                _lanmerixApiBase = BaseUrl,
                _lanmerixShareUrl = BaseUrl + "share/{0}",
                _lanmerixShare = new[] { new { _event = "share", _title = "Aquarium", _desc = "", _imgUrl = "" } },
                _adCodeIds = new object[0]
            };
        }

        /// <summary>
        /// The login API (LoginInfo). A known account logs in with its id and token; any other username logs in
        /// to the account made for it on that platform, a new one the first time; no username (a guest) gets a new
        /// account each time. The reply names this server's 127.0.0.1 and port as the game server.
        /// </summary>
        object WebLogin(Dictionary<string, string> form)
        {
            if (MaintainNotice != null)
                return new { code = 0, message = "maintaining", serverId = ServerId, servers = new[] { GameServerInfo("MAINTAINING", "maintain-notice.json") } };
            form.TryGetValue("username", out string username);
            form.TryGetValue("password", out string password);
            form.TryGetValue("platform", out string platform);
            PlayerState p;
            lock (gate)
            {
                p = players.FirstOrDefault(x => x.AccountId == username);
                if (p != null && p.Token != password)
                    return new { code = 1, message = "wrong token" };
                if (p == null)
                {
                    string key = platform + ":" + username;
                    if (string.IsNullOrEmpty(username))
                        p = NewAccount();
                    else if (!logins.TryGetValue(key, out p))
                    {
                        p = NewAccount();
                        logins[key] = p;
                    }
                }
            }
            Console.WriteLine("login " + platform + " -> account " + p.AccountId);
            return new
            {
                code = 0,
                message = "ok",
                avatar = "",
                serverId = ServerId,
                servers = new[] { GameServerInfo("SMOOTH", "") },
                platform = platform,
                token = p.Token,
                tokenExpired = (NowMs() + 30 * DayMs).ToString(),
                id = p.AccountId,
                lang = "",
                uniqueId = p.Uuid,
                status = "SMOOTH",
                extra = ""
            };
        }

        /// <summary>This server as the game server of a login reply (WebServerInfo).</summary>
        object GameServerInfo(string status, string maintainNoticeUrl)
        {
            return new
            {
                serverId = ServerId,
                serverSn = ServerId,
                ip = "127.0.0.1",
                port = Port,
                apiPort = Port,
                name = "local",
                description = "",
                status = status,
                recommended = true,
                maintainNoticeUrl = maintainNoticeUrl
            };
        }

        /// <summary>The maintenance notice that MaintainNoticeUI shows (MaintainNotice).</summary>
        object Notice()
        {
            var text = new { title = "Maintenance", content = MaintainNotice };
            return new { languages = new { EN = text, CN = text } };
        }

        PlayerState NewAccount()
        {
            lastAccount++;
            PlayerState p = new PlayerState
            {
                AccountId = lastAccount.ToString(),
                Token = Guid.NewGuid().ToString("N"),
                Uuid = Guid.NewGuid().ToString("N"),
                Name = "Guest" + lastAccount
            };
            players.Add(p);
            return p;
        }

        #endregion

        #region Commands

        void Command(HttpListenerContext context, short cmd)
        {
            byte[] body = ReadBody(context.Request);
            string token = context.Request.Headers["token"];
            Reply reply;
            lock (gate)
            {
                if (cmd == 501)
                {
                    reply = PlayerLogin(ReqPlayerLogin.Parser.ParseFrom(body));
                }
                else
                {
                    PlayerState p = players.FirstOrDefault(x => x.Token == token);
                    if (p == null)
                    {
                        reply = Fail(Status.SessionEnded);
                    }
                    else
                    {
                        p.BeginDay(Today());
                        p.LastSeenMs = NowMs();
                        reply = Dispatch(cmd, p, body);
                    }
                }
            }
            Console.WriteLine("cmd " + cmd + " -> status " + reply.Status);
            HttpListenerResponse response = context.Response;
            response.Headers["cmd"] = cmd.ToString();
            response.Headers["status"] = reply.Status.ToString();
            response.Headers["serverTime"] = NowMs().ToString();
            response.ContentType = "application/octet-stream";
            byte[] data = reply.Message == null ? new byte[0] : reply.Message.ToByteArray();
            Write(context, 200, data);
        }

        Reply Dispatch(short cmd, PlayerState p, byte[] body)
        {
            switch (cmd)
            {
                // account
                case 503: return PlayerBind(p, ReqPlayerBind.Parser.ParseFrom(body));
                case MessageID.ReqFinishGuideMsgHeader: return FinishGuide(p, ReqFinishGuide.Parser.ParseFrom(body));
                case 705: return MoneyChange(p, ReqMoneyChange.Parser.ParseFrom(body));
                case 707: return SkillUpgrade(p, ReqSkillUpgrade.Parser.ParseFrom(body));
                case 709: return OfflineRewardCollect(p);
                case 751: return VitalityUpdate(p, ReqVitalityUpdate.Parser.ParseFrom(body));
                case 781: return ConfigQuery(ReqConfigQuery.Parser.ParseFrom(body));
                // exhibitions and rooms
                case 609: return ExhibitionUnlock(p, ReqExhibitionUnlock.Parser.ParseFrom(body));
                case 619: return ExhibitionUpdate(p, ReqExhibitionUpdate.Parser.ParseFrom(body));
                case 735: return ExhibitionInfoList(p);
                case 747: return RoomUnlock(p);
                case 757: return ExhibitionRewardCollect(p, ReqExhibitionRewardCollect.Parser.ParseFrom(body));
                // bag, shop, recharge
                case 711: return RechargeList(p);
                case 713: return RechargeBuy(p, ReqRechargeBuy.Parser.ParseFrom(body));
                case 715: return RechargeBuyResult(p, ReqRechargeBuyResult.Parser.ParseFrom(body));
                case 717: return RechargeBuyNotice(p, ReqRechargeBuyNotice.Parser.ParseFrom(body));
                case 737: return BagInfo(p, ReqBagInfo.Parser.ParseFrom(body));
                case 739: return BagItemUpdate(p, ReqBagItemUpdate.Parser.ParseFrom(body));
                case 749: return ItemBuy(p, ReqItemBuy.Parser.ParseFrom(body));
                // lotteries
                case 719: return LotteryList(p);
                case (short)PID.PID_DO_LOTTERY: return LotteryDraw(p, ReqLotteryDraw.Parser.ParseFrom(body));
                case (short)PID.PID_GET_LOTTERY_INFO: return LotteryTurntable(p, ReqLotteryTurntable.Parser.ParseFrom(body));
                // conditions, missions, events, ranking
                case 729: return ConditionQuery(p, ReqGameConditionQuery.Parser.ParseFrom(body));
                case 731: return ConditionUpdate(p, ReqGameConditionUpdate.Parser.ParseFrom(body));
                case 753: return LoginRewardInfo(p);
                case 755: return LoginRewardCollect(p);
                case 761: return RankList(p, ReqRankList.Parser.ParseFrom(body));
                case 763: return MissionRewardStatus(p, ReqMissionRewardStatus.Parser.ParseFrom(body));
                case 765: return MissionRewardCollect(p, ReqMissionRewardCollect.Parser.ParseFrom(body));
                case 767: return EventDailyStar(p);
                case 783: return MissionList(p);
                default: return Fail(Status.Invalid);
            }
        }

        /// <summary>
        /// Gives a reward: currency (category 1) onto the balance, a decoration (2) or fish (3) into its bag.
        /// Returns it as the RoleAsset the client adds on its side (uniqueId: the bag entry's uuid).
        /// </summary>
        RoleAsset Grant(PlayerState p, int category, int sn, int amount)
        {
            RoleAsset asset = new RoleAsset { Category = category, Sn = sn, Quantity = amount, UniqueId = "" };
            if (category == PlayerState.CurrencyReward)
                p.AddCurrency(sn, amount);
            else
                asset.UniqueId = p.AddToBag(category == PlayerState.FishReward ? PlayerState.FishBag : PlayerState.DecorationBag, sn, amount).Uuid;
            return asset;
        }

        /// <summary>The reward category of a table's sn: currency, fish or decoration; 0 for an unknown sn.</summary>
        int CategoryOf(int sn)
        {
            if (PlayerState.IsCurrency(sn))
                return PlayerState.CurrencyReward;
            if (tables.FishById(sn) != null)
                return PlayerState.FishReward;
            if (tables.Item(sn) != null)
                return PlayerState.DecorationReward;
            return 0;
        }

        /// <summary>Gives a table's drop (sn, value). Null for an unknown sn.</summary>
        RoleAsset GrantDrop(PlayerState p, Drop drop)
        {
            int category = CategoryOf(drop.sn);
            return category == 0 ? null : Grant(p, category, drop.sn, drop.value);
        }

        static MoneyShow Show(RoleAsset asset)
        {
            return new MoneyShow { Type = asset.Category, Currency = asset.Sn, Amount = (int)asset.Quantity, UniqueId = asset.UniqueId };
        }

        #endregion

        #region Time

        static long NowMs() => DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() + ClockOffsetMs;

        /// <summary>Days since 1970 in UTC+8.</summary>
        static int Today() => (int)((NowMs() + ZoneMs) / DayMs);

        /// <summary>The day whose rotations are served: RotationDay, else today.</summary>
        static int RotationDayOrToday() => RotationDay ?? Today();

        /// <summary>When the next day begins, in milliseconds.</summary>
        static long NextDayMs() => (Today() + 1) * DayMs - ZoneMs;

        #endregion

        #region HTTP

        static byte[] ReadBody(HttpListenerRequest request)
        {
            using (MemoryStream memory = new MemoryStream())
            {
                request.InputStream.CopyTo(memory);
                return memory.ToArray();
            }
        }

        /// <summary>An application/x-www-form-urlencoded body (WWWForm with text fields).</summary>
        static Dictionary<string, string> ReadForm(HttpListenerRequest request)
        {
            Dictionary<string, string> form = new Dictionary<string, string>();
            string text = Encoding.UTF8.GetString(ReadBody(request));
            foreach (string pair in text.Split('&', StringSplitOptions.RemoveEmptyEntries))
            {
                int equals = pair.IndexOf('=');
                string key = equals < 0 ? pair : pair.Substring(0, equals);
                string value = equals < 0 ? "" : pair.Substring(equals + 1);
                form[WebUtility.UrlDecode(key)] = WebUtility.UrlDecode(value);
            }
            return form;
        }

        static void WriteJson(HttpListenerContext context, object value)
        {
            context.Response.ContentType = "application/json";
            Write(context, 200, Encoding.UTF8.GetBytes(JsonSerializer.Serialize(value)));
        }

        static void WriteText(HttpListenerContext context, int code, string text)
        {
            context.Response.ContentType = "text/plain";
            Write(context, code, Encoding.UTF8.GetBytes(text));
        }

        static void Write(HttpListenerContext context, int code, byte[] data)
        {
            context.Response.StatusCode = code;
            context.Response.ContentLength64 = data.Length;
            context.Response.OutputStream.Write(data, 0, data.Length);
            context.Response.Close();
        }

        #endregion
    }
}
