// Stand-in for the tracking back end at http://tracking-cloud.example/ (Api.aspx, TaskDetails.aspx,
// Export.aspx) and for the carriers' systems behind it, which cannot be had here. kdgs.txt lists the
// carriers (code, tab, name); wuliu.txt stands in for their tracking records (number, tab, time, tab,
// text; one event a line) and is read afresh at every check. Tasks live in memory, and no accounts
// are kept. Start: mono TrackingCloud.exe PORT; the program reaches it with
// http_proxy=http://127.0.0.1:PORT, since it also answers requests sent through it as a proxy.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using NPOI.XSSF.UserModel;

namespace TrackingCloud
{
    public class Server
    {
        private const string TimeFormat = "yyyy-MM-dd HH:mm:ss";
        private const int PageSize = 50;
        private static readonly string[] TabStatus = { null, "运输中", "已签收", "代收", "无物流" };

        private class Event
        {
            public DateTime Time;
            public string Context;
        }

        private class Parcel
        {
            public long Qid;
            public int Xuhao;
            public string Kddh;
            public string Tradeno;
            public int Checknum;
            public DateTime Cxsj;
            public List<Event> Events = new List<Event>();
            public string Wlztname;
            public bool Ycj;

            public long Fczj => Events.Count == 0 ? 0 : (long)(Cxsj - Events[0].Time).TotalSeconds;
            public long Zxzj => Events.Count == 0 ? 0 : (long)(Cxsj - Events.Last().Time).TotalSeconds;
            public long Shixiao => Events.Count == 0 ? 0 : (long)(Events.Last().Time - Events[0].Time).TotalSeconds;
        }

        private class Task
        {
            public string Name;
            public string Note;
            public string Kdgs;
            public string Comname;
            public string His;
            public DateTime Created;
            public List<Parcel> Parcels = new List<Parcel>();
        }

        private readonly HttpListener _listener = new HttpListener();
        private readonly string _dir;
        private readonly List<Task> _tasks = new List<Task>();
        private long _qid;

        public static void Main(string[] args)
        {
            new Server(int.Parse(args[0]), AppDomain.CurrentDomain.BaseDirectory);
            Console.WriteLine("TrackingCloud stand-in listening on port " + args[0]);
            Thread.Sleep(Timeout.Infinite);
        }

        /// <param name="dir">the folder holding kdgs.txt and wuliu.txt</param>
        public Server(int port, string dir)
        {
            _dir = dir;
            _listener.Prefixes.Add("http://*:" + port + "/");
            _listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    Serve(_listener.GetContext());
                }
            }) { IsBackground = true }.Start();
        }

        private void Serve(HttpListenerContext ctx)
        {
            byte[] body;
            string type = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
            try
            {
                NameValueCollection form = ctx.Request.QueryString;
                if (ctx.Request.HttpMethod == "POST")
                {
                    form = new NameValueCollection();
                    foreach (var pair in new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd().Split('&'))
                    {
                        var kv = pair.Split(new[] { '=' }, 2);
                        form[WebUtility.UrlDecode(kv[0])] = kv.Length > 1 ? WebUtility.UrlDecode(kv[1]) : "";
                    }
                }
                string page = ctx.Request.Url.AbsolutePath.TrimStart('/');
                if (page == "Export.aspx")
                {
                    body = Export(form);
                }
                else
                {
                    body = Json(0, Act(page + " " + form["act"], form));
                    type = "application/json";
                }
            }
            catch (Exception e)
            {
                body = Json(1, e.Message);
                type = "application/json";
            }
            ctx.Response.ContentType = type;
            ctx.Response.ContentLength64 = body.Length;
            ctx.Response.OutputStream.Write(body, 0, body.Length);
            ctx.Response.Close();
        }

        private static byte[] Json(int code, object msg)
        {
            return Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(new { code, msg }));
        }

        private object Act(string act, NameValueCollection f)
        {
            switch (act)
            {
                case "Api.aspx task.list":
                    return Enumerable.Reverse(_tasks).Select(t => new { taskname = t.Name, note = t.Note, comname = t.Comname, count = t.Parcels.Count, createtime = t.Created.ToString(TimeFormat) });
                case "Api.aspx kdgs.list":
                    return Carriers().Select(c => new { name = c.Value, code = c.Key });
                case "Api.aspx user.jinbi":
                    return new { shoufeijinbi = 0, todayjinbi = 0 };
                case "Api.aspx task.create":
                    return Create(f);
                case "Api.aspx task.in.his":
                    return Find(f["taskname"], null).His;
                case "TaskDetails.aspx count":
                    var task = Find(f["taskname"], f["his"]);
                    // The back end's own re-check of parcels not yet seen four times.
                    Check(task.Parcels.Where(p => p.Wlztname == "无物流" && p.Checknum < 4).ToList());
                    return new { all = Tab(task, 0).Count(), ysz = Tab(task, 1).Count(), yqs = Tab(task, 2).Count(), dls = Tab(task, 3).Count(), wwl = Tab(task, 4).Count(), ycj = Tab(task, 5).Count() };
                case "TaskDetails.aspx select":
                    task = Find(f["taskname"], f["his"]);
                    var rows = Rows(task, f["tabindex"], f["sort"]);
                    int pageno = int.Parse(f["pageno"]);
                    return new { list = rows.Skip((pageno - 1) * PageSize).Take(PageSize).Select(p => Row(task, p)), totalpage = (rows.Count + PageSize - 1) / PageSize };
                case "TaskDetails.aspx wwlrequery":
                    var wwl = Find(f["taskname"], null).Parcels.Where(p => p.Wlztname == "无物流").ToList();
                    Check(wwl);
                    return "已重查 " + wwl.Count + " 个无物流单号";
                case "TaskDetails.aspx allrequery":
                    var all = Find(f["taskname"], null).Parcels;
                    Check(all);
                    return "已重查 " + all.Count + " 个单号";
                case "TaskDetails.aspx wlxx":
                    task = Find(f["taskname"], null);
                    var parcel = task.Parcels.FirstOrDefault(p => "" + p.Qid == f["qid"]) ?? throw new Exception("单号不存在");
                    return new { kddh = parcel.Kddh, comname = task.Comname, wlztname = parcel.Wlztname, list = Enumerable.Reverse(parcel.Events).Select(e => new { time = e.Time.ToString(TimeFormat), context = e.Context }) };
                default:
                    throw new Exception("未知的请求：" + act);
            }
        }

        private Dictionary<string, string> Carriers()
        {
            return File.ReadAllLines(Path.Combine(_dir, "kdgs.txt"), Encoding.UTF8).Select(l => l.Split('\t')).Where(a => a.Length == 2).ToDictionary(a => a[0], a => a[1]);
        }

        private string Create(NameValueCollection f)
        {
            var carriers = Carriers();
            string kdgs = f["kdgs"] ?? "";
            if (!carriers.ContainsKey(kdgs))
            {
                throw new Exception("未知的快递公司：" + kdgs);
            }
            var task = new Task { Kdgs = kdgs, Comname = carriers[kdgs], Note = f["note"] ?? "", Created = DateTime.Now };
            var seen = new HashSet<string>();
            foreach (var line in (f["kddh"] ?? "").Split('\r', '\n'))
            {
                var parts = line.Split('|');
                var kddh = parts[0].Trim();
                if (kddh != "" && seen.Add(kddh))
                {
                    task.Parcels.Add(new Parcel { Qid = ++_qid, Xuhao = task.Parcels.Count + 1, Kddh = kddh, Tradeno = parts.Length > 1 ? parts[1].Trim() : "" });
                }
            }
            if (task.Parcels.Count == 0)
            {
                throw new Exception("没有单号");
            }
            task.Name = task.Created.ToString("yyyyMMdd") + "-" + (_tasks.Count + 1);
            task.His = task.Created.ToString("yyyyMM");
            Check(task.Parcels);
            _tasks.Add(task);
            return task.Name;
        }

        private Task Find(string taskname, string his)
        {
            var task = _tasks.FirstOrDefault(t => t.Name == taskname);
            if (task == null || (his != null && his != task.His))
            {
                throw new Exception("任务不存在：" + taskname);
            }
            return task;
        }

        /// <summary>
        /// Looks each parcel up in the carriers' records and sets its status from the newest event.
        /// </summary>
        private void Check(List<Parcel> parcels)
        {
            var records = File.ReadAllLines(Path.Combine(_dir, "wuliu.txt"), Encoding.UTF8).Select(l => l.Split('\t')).Where(a => a.Length == 3)
                .ToLookup(a => a[0], a => new Event { Time = DateTime.ParseExact(a[1], TimeFormat, CultureInfo.InvariantCulture), Context = a[2] });
            foreach (var p in parcels)
            {
                p.Events = records[p.Kddh].OrderBy(e => e.Time).ToList();
                string newest = p.Events.LastOrDefault()?.Context;
                p.Wlztname = newest == null ? "无物流" : newest.Contains("代收") ? "代收" : newest.Contains("签收") ? "已签收" : "运输中";
                p.Ycj = p.Events.Any(e => e.Context.Contains("拒签") || e.Context.Contains("退回") || e.Context.Contains("失败"));
                p.Checknum++;
                p.Cxsj = DateTime.Now;
            }
        }

        private static IEnumerable<Parcel> Tab(Task task, int tab)
        {
            return task.Parcels.Where(p => tab == 0 || (tab == 5 ? p.Ycj : p.Wlztname == TabStatus[tab]));
        }

        private static List<Parcel> Rows(Task task, string tab, string sort)
        {
            var parts = (sort ?? "").Split('_');
            Func<Parcel, long> key;
            switch (parts[0])
            {
                case "tiaoshu": key = p => p.Events.Count; break;
                case "fachuzhijin": key = p => p.Fczj; break;
                case "shixiao": key = p => p.Shixiao; break;
                case "zuixinzhijin": key = p => p.Zxzj; break;
                default: key = p => p.Xuhao; break;
            }
            var rows = Tab(task, int.Parse(tab));
            return (parts.Length > 1 && parts[1] == "desc" ? rows.OrderByDescending(key) : rows.OrderBy(key)).ToList();
        }

        private static string Hours(long seconds)
        {
            return Math.Ceiling(seconds / 3600.0) + "小时";
        }

        private static object Row(Task task, Parcel p)
        {
            var first = p.Events.FirstOrDefault();
            var last = p.Events.LastOrDefault();
            return new
            {
                qid = p.Qid,
                kdgs = task.Kdgs,
                kddh = p.Kddh,
                comname = task.Comname,
                fachushijian = first?.Time.ToString(TimeFormat) ?? "",
                zuixinshijian = last?.Time.ToString(TimeFormat) ?? "",
                shixiaoformat = last == null ? "" : Hours(p.Shixiao),
                fczj = p.Fczj,
                zxzj = p.Zxzj,
                tiaoshu = p.Events.Count,
                wlxxlastformat = last == null ? "" : last.Time.ToString(TimeFormat) + "|" + last.Context,
                wlztname = p.Wlztname,
                cxsjformat = p.Cxsj.ToString(TimeFormat),
                xuhao = p.Xuhao,
                checknum = p.Checknum,
                tradeno = p.Tradeno
            };
        }

        /// <summary>
        /// The tab's rows in the list's order, as an .xlsx with the list's 13 columns.
        /// </summary>
        private byte[] Export(NameValueCollection f)
        {
            var task = Find(f["taskname"], f["his"]);
            var rows = Rows(task, f["tabi"], f["sort"]);
            if (!string.IsNullOrEmpty(f["com"]) && f["com"] != task.Kdgs)
            {
                rows.Clear();
            }
            var workbook = new XSSFWorkbook();
            var sheet = workbook.CreateSheet(task.Name);
            var head = new[] { "#", "单号", "公司", "揽收时间", "最新时间", "时效", "发出至今", "最新至今", "条数", "详情", "状态", "查询时间", "订单编号" };
            for (int i = 0; i <= rows.Count; i++)
            {
                var cells = head;
                if (i > 0)
                {
                    var p = rows[i - 1];
                    var first = p.Events.FirstOrDefault();
                    var last = p.Events.LastOrDefault();
                    cells = new[] { "" + p.Xuhao, p.Kddh, task.Comname, first?.Time.ToString(TimeFormat), last?.Time.ToString(TimeFormat),
                        last == null ? "" : Hours(p.Shixiao), Hours(p.Fczj), Hours(p.Zxzj),
                        "" + p.Events.Count, last?.Context, p.Wlztname, p.Cxsj.ToString(TimeFormat), p.Tradeno };
                }
                var row = sheet.CreateRow(i);
                for (int j = 0; j < cells.Length; j++)
                {
                    row.CreateCell(j).SetCellValue(cells[j] ?? "");
                }
            }
            var ms = new MemoryStream();
            workbook.Write(ms);
            return ms.ToArray();
        }
    }
}
