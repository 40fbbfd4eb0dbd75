// Stand-in for the app's API server: one loopback endpoint that routes {base}/V1/{key}/{Controller}/{action}/... and the CDN image paths.
using System.Net;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Server
{
    public static class Program
    {
        public static void Main()
        {
            var server = ApiServer.Start(-1);
            Console.WriteLine("API server on http://127.0.0.1:" + server.Port);
            server.m_app.WaitForShutdown();
        }
    }

    /// <summary>Arguments of one API call: the path parts after the action, and the JSON body.</summary>
    public class Call
    {
        public string[] Args;
        public JToken Body;
        public int Arg(int i) => int.Parse(Args[i]);
    }

    public partial class ApiServer
    {
        static readonly object NotFound = new object();
        static readonly string[] m_adminControllers = { "Classification", "Stock", "User" };
        readonly Dictionary<string, Func<Call, object>> m_routes = new Dictionary<string, Func<Call, object>>(StringComparer.OrdinalIgnoreCase);
        internal WebApplication m_app;
        string m_apiKey, m_adminKey, m_cdn;
        public int Port;
        public Store Data;

        /// <summary>Starts on 127.0.0.1:port (0 = a free port, -1 = the Port of settings.json) with fresh state from seed.json.</summary>
        public static ApiServer Start(int port)
        {
            var dir = Path.GetDirectoryName(typeof(ApiServer).Assembly.Location);
            var settings = JObject.Parse(File.ReadAllText(Path.Combine(dir, "settings.json")));
            var s = new ApiServer { Data = Store.Load(Path.Combine(dir, "seed.json")) };
            s.m_apiKey = (string)settings["APIKey"];
            s.m_adminKey = (string)settings["AdminAPIKey"];
            s.MapAdverts();
            s.MapPeople();
            var builder = WebApplication.CreateSlimBuilder();
            builder.Logging.ClearProviders();
            builder.WebHost.ConfigureKestrel(o => o.Listen(IPAddress.Loopback, port < 0 ? (int)settings["Port"] : port));
            s.m_app = builder.Build();
            s.m_app.Run(s.Handle);
            s.m_app.Start();
            s.Port = new Uri(s.m_app.Urls.First()).Port;
            s.m_cdn = new UriBuilder((string)settings["AMCDN"]) { Port = s.Port }.Uri.ToString().TrimEnd('/');
            return s;
        }

        public void Stop() => m_app.StopAsync().Wait();

        async Task Handle(HttpContext ctx)
        {
            var path = ctx.Request.Path.Value;
            var image = Regex.Match(path, @"(-id-(\d+)-type-main|/images/(\d+)\.main)\.jpg$", RegexOptions.IgnoreCase);
            if (image.Success)
            {
                byte[] bytes;
                lock (Data)
                    Data.Images.TryGetValue(int.Parse(image.Groups[2].Value + image.Groups[3].Value), out bytes);
                ctx.Response.StatusCode = bytes == null ? 404 : 200;
                ctx.Response.ContentType = "image/png";
                if (bytes != null)
                    await ctx.Response.Body.WriteAsync(bytes);
                return;
            }
            var parts = path.Split('/', StringSplitOptions.RemoveEmptyEntries);
            int v = Array.FindIndex(parts, p => p == "V1");
            Func<Call, object> route = null;
            if (v < 0 || parts.Length < v + 4 || !m_routes.TryGetValue(parts[v + 2] + "/" + parts[v + 3], out route))
            {
                ctx.Response.StatusCode = 404;
                return;
            }
            var key = m_adminControllers.Contains(parts[v + 2], StringComparer.OrdinalIgnoreCase) ? m_adminKey : m_apiKey;
            if (!string.Equals(parts[v + 1], key, StringComparison.OrdinalIgnoreCase))
            {
                ctx.Response.StatusCode = 401;
                return;
            }
            var text = await new StreamReader(ctx.Request.Body).ReadToEndAsync();
            var call = new Call { Args = parts.Skip(v + 4).ToArray(), Body = text.Trim().Length == 0 ? null : JToken.ReadFrom(new JsonTextReader(new StringReader(text)) { DateParseHandling = DateParseHandling.None }) };
            object result;
            lock (Data)
                result = route(call);
            if (result == NotFound)
            {
                ctx.Response.StatusCode = 404;
                return;
            }
            ctx.Response.ContentType = "application/json; charset=utf-8";
            await ctx.Response.WriteAsync(JsonConvert.SerializeObject(result));
        }

        /// <summary>The absolute stand-in URL of an advert image (the AMCDN setting's path, this server's port).</summary>
        string ImageUrl(int imageId) => m_cdn + "/images/" + imageId + ".main.jpg";

        static JToken Get(JToken j, string name) => (j as JObject)?.GetValue(name, StringComparison.OrdinalIgnoreCase);

        static int Int(JToken j, string name) => NInt(j, name) ?? 0;

        static int? NInt(JToken j, string name)
        {
            var t = Get(j, name);
            return t == null || t.Type == JTokenType.Null ? null : t.Type == JTokenType.String ? (int.TryParse((string)t, out var i) ? i : null) : (int)(long)Math.Min((double)t, int.MaxValue);
        }

        static string Str(JToken j, string name) => Get(j, name)?.Type == JTokenType.Null ? null : (string)Get(j, name);

        static bool Bool(JToken j, string name) => Get(j, name)?.Type == JTokenType.Boolean && (bool)Get(j, name);

        /// <summary>An id list sent as an array or a single number; null when absent or empty.</summary>
        static List<int> Ints(JToken j, string name)
        {
            var t = Get(j, name);
            var list = t is JArray a ? a.Where(x => x.Type == JTokenType.Integer).Select(x => (int)x).ToList()
                : t?.Type == JTokenType.Integer ? new List<int> { (int)t } : null;
            return list?.Count > 0 ? list : null;
        }
    }
}
