// Stands in for the university's API servers (the portal, api, ws and attendance hosts) that the app's Live services call.
// It answers by path (the host is dropped), reads its records from the app's own mock data
// (004_briviNexCore/Resources/MockData), checks the login and the keys it handed out,
// and keeps in memory what is posted, put or deleted, so that the next read shows it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace briviNex.Server
{
    public partial class ApiServer
    {
        /// <summary>dotnet run --project stubs/Server -- --port 5080</summary>
        public static async Task Main(string[] args)
        {
            var i = Array.IndexOf(args, "--port");
            var server = new ApiServer { verbose = true };
            var url = await server.StartAsync(i >= 0 && i + 1 < args.Length ? int.Parse(args[i + 1]) : 5080);
            Console.WriteLine($"briviNex server listening on {url} (data: {server.folder})");
            await server.app.WaitForShutdownAsync();
        }

        /// <summary>Starts a server on 127.0.0.1 (on a free port when port is 0) and gives its base URL.</summary>
        public static Task<string> Start(int port = 0) => new ApiServer().StartAsync(port);

        WebApplication app;
        bool verbose;
        readonly string folder = FindData();
        readonly Dictionary<string, (string Prk, string User)> keys = new Dictionary<string, (string, string)>();
        readonly Dictionary<string, object> kept = new Dictionary<string, object>();
        readonly List<Route> routes = new List<Route>();
        static readonly JsonSerializerOptions json = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

        public async Task<string> StartAsync(int port)
        {
            var builder = WebApplication.CreateSlimBuilder(new WebApplicationOptions { ContentRootPath = AppContext.BaseDirectory });
            builder.Logging.ClearProviders();
            builder.WebHost.UseUrls($"http://127.0.0.1:{port}");
            app = builder.Build();
            AddRoutes();
            app.Run(Handle);
            await app.StartAsync();
            return app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>().Addresses.First();
        }

        async Task Handle(HttpContext context)
        {
            var request = context.Request;
            var form = request.HasFormContentType ? await request.ReadFormAsync() : null;
            var body = form == null ? await new StreamReader(request.Body).ReadToEndAsync() : null;
            var parts = request.Path.Value.TrimEnd('/').Split('/');
            var (status, text) = (404, "not found");
            lock (kept)
            {
                foreach (var route in routes.Where(r => r.Method == request.Method))
                {
                    var args = route.Match(parts);
                    if (args == null)
                        continue;
                    var call = new Call { Args = args, Query = request.Query, Form = form, Body = body };
                    if (!route.Open)
                    {
                        if (!keys.TryGetValue(request.Query["pk"].ToString(), out var key) || key.Prk != request.Query["prk"])
                        {
                            (status, text) = (403, "invalid key");
                            break;
                        }
                        call.User = key.User;
                        if (route.Path.Contains("/yourcourse") && !AcceptedPolicy(key.User))
                        {
                            (status, text) = (403, "data protection policy not accepted");
                            break;
                        }
                    }
                    (status, text) = route.Handler(call) switch
                    {
                        null => (404, "not found"),
                        Reply reply => (reply.Status, reply.Text),
                        JsonNode node => (200, node.ToJsonString(json)),
                        var other => (200, other.ToString())
                    };
                    break;
                }
            }
            if (verbose)
                Console.WriteLine($"{request.Method} {request.Path} -> {status}");
            context.Response.StatusCode = status;
            context.Response.ContentType = text.StartsWith("{") || text.StartsWith("[") ? "application/json" : "text/plain";
            await context.Response.WriteAsync(text);
        }

        object Login(Call c)
        {
            var name = c.Form?["Username"].ToString().Trim();
            var user = Load("Valid-Logins.json").AsArray().FirstOrDefault(u =>
                (Same(S(u, "Username"), name) || Same(S(u, "Email"), name)) && S(u, "Password") == c.Form["Password"].ToString());
            if (string.IsNullOrEmpty(name) || user == null)
                return new Reply(401, "invalid username or password");

            var (pk, prk) = (NewKey(), NewKey());
            keys[pk] = (prk, S(user, "Username"));
            return new JsonObject
            {
                ["LoginId"] = S(user, "Username"),
                ["DisplayName"] = S(user, "Name"),
                ["PersonType"] = S(user, "PersonType"),
                ["PublicKey"] = pk,
                ["PrivateKey"] = prk
            };
        }

        static string NewKey() => Convert.ToHexString(RandomNumberGenerator.GetBytes(16)).ToLowerInvariant();

        JsonNode Person(string user) => Load("Valid-Logins.json").AsArray().FirstOrDefault(u => Same(S(u, "Username"), user));

        bool AcceptedPolicy(string user) =>
            !Same(S(Person(user), "PersonType"), "Staff") || Own(user, "DPA.json")?["AcceptedPolicy"]?.GetValue<bool>() == true;

        /// <summary>A fresh copy of a mock data file; null when there is none.</summary>
        JsonNode Load(string name)
        {
            var file = Path.Combine(folder, name);
            return File.Exists(file) ? JsonNode.Parse(File.ReadAllText(file)) : null;
        }

        /// <summary>The user's own record, kept for the server's life: {user}-{name} when there is one, else {name}.</summary>
        JsonNode Own(string user, string name) =>
            Kept(user.ToLowerInvariant() + "-" + name, () => Load(user.ToLowerInvariant() + "-" + name) ?? Load(name));

        T Kept<T>(string key, Func<T> make)
        {
            if (!kept.TryGetValue(key, out var value))
                kept[key] = value = make();
            return (T)value;
        }

        HashSet<string> Set(string key) => Kept(key, () => new HashSet<string>(StringComparer.OrdinalIgnoreCase));

        static string S(JsonNode node, string field) => node?[field]?.ToString();

        static bool Same(string a, string b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);

        static JsonArray Where(JsonNode list, Func<JsonNode, bool> keep) =>
            new JsonArray(list.AsArray().Where(keep).Select(n => n.DeepClone()).ToArray());

        static JsonArray Slice(JsonNode list, int skip, int take) =>
            new JsonArray(list.AsArray().Skip(skip).Take(take).Select(n => n.DeepClone()).ToArray());

        /// <summary>The records with every word of the query in one of the fields; none for an empty query.</summary>
        static JsonArray Search(JsonNode list, string query, params string[] fields) =>
            Where(list, n => !string.IsNullOrWhiteSpace(query) && query.Split(' ', StringSplitOptions.RemoveEmptyEntries)
                .All(word => fields.Any(f => S(n, f)?.Contains(word, StringComparison.OrdinalIgnoreCase) == true)));

        /// <summary>Moves the records' dates by whole days so that the first falls today, keeping their times and spacing.</summary>
        static void Redate(IEnumerable<JsonNode> records, string field, string format)
        {
            var list = records.Where(n => n?[field] != null).ToList();
            if (list.Count == 0)
                return;
            DateTime Date(JsonNode n) => DateTime.ParseExact(S(n, field), format, CultureInfo.InvariantCulture);
            var shift = DateTime.Today - Date(list[0]).Date;
            foreach (var n in list)
                n[field] = Date(n).Add(shift).ToString(format, CultureInfo.InvariantCulture);
        }

        static string Now() => DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture);

        static string FindData()
        {
            foreach (var start in new[] { AppContext.BaseDirectory, Directory.GetCurrentDirectory() })
            {
                for (var dir = new DirectoryInfo(start); dir != null; dir = dir.Parent)
                {
                    var data = Path.Combine(dir.FullName, "004_briviNexCore", "Resources", "MockData");
                    if (Directory.Exists(data))
                        return data;
                }
            }
            throw new DirectoryNotFoundException("004_briviNexCore/Resources/MockData was not found above " + AppContext.BaseDirectory);
        }

        void Get(string path, Func<Call, object> handler, bool open = false) => routes.Add(new Route("GET", path, open, handler));
        void Post(string path, Func<Call, object> handler, bool open = false) => routes.Add(new Route("POST", path, open, handler));
        void Put(string path, Func<Call, object> handler) => routes.Add(new Route("PUT", path, false, handler));
        void Delete(string path, Func<Call, object> handler) => routes.Add(new Route("DELETE", path, false, handler));

        class Route
        {
            public Route(string method, string path, bool open, Func<Call, object> handler)
            {
                (Method, Path, Open, Handler) = (method, path, open, handler);
            }

            public string Method { get; }
            public string Path { get; }
            public bool Open { get; }
            public Func<Call, object> Handler { get; }

            /// <summary>The {name} segments of the path, or null when the path is another route's.</summary>
            public Dictionary<string, string> Match(string[] parts)
            {
                var pattern = Path.Split('/');
                if (pattern.Length != parts.Length)
                    return null;
                var args = new Dictionary<string, string>();
                for (var i = 0; i < parts.Length; i++)
                {
                    if (pattern[i].StartsWith("{"))
                        args[pattern[i].Trim('{', '}')] = parts[i];
                    else if (!Same(pattern[i], parts[i]))
                        return null;
                }
                return args;
            }
        }

        class Call
        {
            public Dictionary<string, string> Args;
            public IQueryCollection Query;
            public IFormCollection Form;
            public string Body;
            public string User;
            public string this[string name] => Args.TryGetValue(name, out var value) ? value : null;
        }

        class Reply
        {
            public Reply(int status, string text)
            {
                (Status, Text) = (status, text);
            }

            public int Status { get; }
            public string Text { get; }
        }
    }
}
