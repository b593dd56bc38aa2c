// Plain stand-in for the app's backend, which can't be had here: the Mobile Apps custom API (api/...), the
// Easy Auth sign-in (/.auth/login/aad), the sync tables (tables/...), push installations, the Graph photo
// route, the door-service routes and its sign-in (identity provider and intervening server), written from
// the app's callers in TalveNex.TimeManagerApp.Shared and the wire contract agreed with the client replacement (stubs/MobileServices).
// Listens on loopback only.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json.Linq;
using TalveNex.TimeManagerApp.Library.RequestObjects;

namespace TimeManager.Backend
{
    /// <summary>
    /// Starts the backend and prints the bound URL as the first line of stdout
    /// (<c>Listening on http://127.0.0.1:PORT</c>), then one line per request (and one per stored check-in).
    /// </summary>
    public static class Program
    {
        public static async Task<int> Main(string[] args)
        {
            WebApplication app;
            try
            {
                app = BackendServer.Create(args);
            }
            catch (ArgumentException ex)
            {
                Console.Error.WriteLine(ex.Message);
                return 2;
            }

            var url = await BackendServer.StartAsync(app);
            Console.WriteLine("Listening on " + url);
            await app.WaitForShutdownAsync();
            return 0;
        }
    }

    /// <summary>
    /// Builds and starts the backend, from <see cref="Program"/> or in-process from a test.
    /// Arguments: <c>--urls http://127.0.0.1:0</c> (port 0 = a free port) or <c>--port N</c>;
    /// <c>--data FILE</c> (default Data/backend-data.json beside the binary); <c>--latestVersion V</c>
    /// overrides the version in the data file.
    /// </summary>
    public static class BackendServer
    {
        /// <summary>Used when neither --urls nor --port is given.</summary>
        public const string DefaultUrl = "http://127.0.0.1:5123";

        private const string UserItemKey = "backend.user";

        /// <summary>
        /// Builds the app from command-line style arguments. Throws <see cref="ArgumentException"/> for a
        /// URL that is not on loopback.
        /// </summary>
        public static WebApplication Create(string[] args)
        {
            var builder = WebApplication.CreateBuilder(args ?? new string[0]);
            builder.Logging.ClearProviders();

            var urls = builder.Configuration["urls"];
            var port = builder.Configuration["port"];
            if (string.IsNullOrWhiteSpace(urls))
                urls = string.IsNullOrWhiteSpace(port) ? DefaultUrl : "http://127.0.0.1:" + port;
            foreach (var url in urls.Split(';', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
            {
                if (!IsLoopback(url))
                    throw new ArgumentException($"Refusing to listen on '{url}': loopback only (127.0.0.1, [::1] or localhost).");
            }
            builder.WebHost.UseUrls(urls);

            var dataFile = builder.Configuration["data"] ?? System.IO.Path.Combine(AppContext.BaseDirectory, "Data", "backend-data.json");
            var state = new BackendState(dataFile, builder.Configuration["latestVersion"]);

            var app = builder.Build();
            app.Use(LogRequest);
            MapRoutes(app, state);
            return app;
        }

        /// <summary>
        /// Starts the app and returns the first bound URL (with the real port when port 0 was asked).
        /// </summary>
        public static async Task<string> StartAsync(WebApplication app)
        {
            await app.StartAsync();
            var addresses = app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>()?.Addresses;
            return addresses?.FirstOrDefault() ?? app.Urls.FirstOrDefault();
        }

        private static bool IsLoopback(string url)
        {
            if (!Uri.TryCreate(url, UriKind.Absolute, out var uri))
                return false;
            if (uri.Host.Equals("localhost", StringComparison.OrdinalIgnoreCase))
                return true;
            return IPAddress.TryParse(uri.Host.Trim('[', ']'), out var address) && IPAddress.IsLoopback(address);
        }

        /// <summary>
        /// Prints one line per request (method, path and query, status); an unhandled error answers 500.
        /// </summary>
        private static async Task LogRequest(HttpContext context, Func<Task> next)
        {
            try
            {
                await next();
            }
            catch (Exception ex)
            {
                if (!context.Response.HasStarted)
                    await Reply.Message(500, ex.GetType().Name + ": " + ex.Message).ExecuteAsync(context);
            }
            finally
            {
                var query = Uri.UnescapeDataString(context.Request.QueryString.Value ?? string.Empty);
                Console.WriteLine($"{context.Request.Method} {context.Request.Path}{query} {context.Response.StatusCode}");
            }
        }

        private static SignedInUser UserOf(HttpContext context) => (SignedInUser)context.Items[UserItemKey];

        private static void MapRoutes(WebApplication app, BackendState state)
        {
            // Handlers taking only HttpContext state "Task<IResult>" so they are not bound as a plain
            // RequestDelegate (which would drop the result).
            // Easy Auth sign-in with the sign-in stand-in's access token.
            app.MapPost("/.auth/login/aad", async Task<IResult> (HttpContext ctx) =>
                state.Login(await Reply.ReadBodyAsync<JObject>(ctx.Request)));

            // Asked before any device token exists: the version check runs in App's constructor and the
            // token request is what gets the token.
            app.MapGet("/api/Device/GetLastVersion", () => Reply.Json(state.LatestVersion));
            app.MapPost("/api/Device/RequestToken", async Task<IResult> (HttpContext ctx) =>
                state.RequestDeviceToken(await Reply.ReadBodyAsync<DeviceTokenRequest>(ctx.Request)));

            // Every other api/ route: a valid X-TALVENEX-DEV-TOKEN and a signed-in user.
            var api = app.MapGroup("/api").AddEndpointFilter(async (context, next) =>
            {
                var request = context.HttpContext.Request;
                var denied = state.CheckDeviceToken(request);
                if (denied != null)
                    return denied;
                var user = state.GetUser(request);
                if (user == null)
                    return Reply.Message(401, "Sign-in required: X-ZUMO-AUTH is missing, invalid or expired.");
                context.HttpContext.Items[UserItemKey] = user;
                return await next(context);
            });
            api.MapPost("/CheckIn/Create", async Task<IResult> (HttpContext ctx) =>
                state.CreateCheckIn(UserOf(ctx), await Reply.ReadBodyAsync<CheckInRequest>(ctx.Request)));
            api.MapGet("/CheckIn/History", (HttpContext ctx) => state.ListCheckIns(UserOf(ctx), ctx.Request.Query));
            api.MapGet("/CheckIn/History/{id}", (HttpContext ctx, string id) => state.GetCheckIn(UserOf(ctx), id));
            api.MapPost("/CheckIn/CheckOut", async Task<IResult> (HttpContext ctx) =>
                state.CheckOut(UserOf(ctx), await Reply.ReadBodyAsync<CheckOutRequest>(ctx.Request)));
            api.MapPost("/CheckIn/Update", async Task<IResult> (HttpContext ctx) =>
                state.UpdateCheckIn(UserOf(ctx), await Reply.ReadBodyAsync<CheckInUpdateRequest>(ctx.Request)));
            api.MapGet("/Employee", (HttpContext ctx) => state.GetEmployee(UserOf(ctx)));
            api.MapGet("/Schedule", (HttpContext ctx) => state.GetSchedule(UserOf(ctx)));

            // Sync tables: a signed-in user; rows are scoped to that user.
            var tables = app.MapGroup("/tables/{table}").AddEndpointFilter(async (context, next) =>
            {
                var user = state.GetUser(context.HttpContext.Request);
                if (user == null)
                    return Reply.Message(401, "Sign-in required: X-ZUMO-AUTH is missing, invalid or expired.");
                context.HttpContext.Items[UserItemKey] = user;
                return await next(context);
            });
            tables.MapGet("", (HttpContext ctx, string table) => state.QueryRows(UserOf(ctx), table, ctx.Request.Query));
            tables.MapGet("/{id}", (HttpContext ctx, string table, string id) =>
                state.LookupRow(UserOf(ctx), table, id, ctx.Request.Query));
            tables.MapPost("", async (HttpContext ctx, string table) =>
                state.InsertRow(UserOf(ctx), table, await Reply.ReadBodyAsync<JObject>(ctx.Request)));
            tables.MapMethods("/{id}", new[] { "PATCH" }, async (HttpContext ctx, string table, string id) =>
                state.UpdateRow(UserOf(ctx), table, id, IfMatch(ctx.Request), await Reply.ReadBodyAsync<JObject>(ctx.Request)));
            tables.MapDelete("/{id}", (HttpContext ctx, string table, string id) =>
                state.DeleteRow(UserOf(ctx), table, id, IfMatch(ctx.Request)));

            // Push installations (INotificationService through the client's GetPush()).
            app.MapPut("/push/installations/{installationId}", async (HttpContext ctx, string installationId) =>
                state.PutInstallation(installationId, await Reply.ReadBodyAsync<JObject>(ctx.Request)));
            app.MapGet("/push/installations/{installationId}", (string installationId) => state.GetInstallation(installationId));
            app.MapDelete("/push/installations/{installationId}", (string installationId) => state.DeleteInstallation(installationId));

            // Graph: the user's photo (the app asks /beta/users/{url-encoded upn}/photo/$value?size=240x240).
            app.MapGet("/beta/users/{upn}/photo/$value", (HttpContext ctx, string upn) => state.GetPhoto(ctx.Request, upn));

            // Door service.
            app.MapPost("/v1.1/me/devices", async Task<IResult> (HttpContext ctx) =>
                state.RegisterDoorDevice(ctx.Request, await Reply.ReadBodyAsync<JObject>(ctx.Request)));
            app.MapGet("/v1.1/me/devices/{id}/mkey", (HttpContext ctx, string id) => state.GetMobileKey(ctx.Request, id));

            // Door-service sign-in: the identity provider's authorize endpoint and the intervening server's callback.
            app.MapGet("/connect/authorize", (HttpContext ctx) => state.AuthorizeDoorUser(ctx.Request.Query));
            app.MapGet("/SaltoKs/PostLogin", (HttpContext ctx) => state.DoorPostLogin(ctx.Request.Query));
        }

        /// <summary>The version from an If-Match header, without its quotes; null when absent.</summary>
        private static string IfMatch(HttpRequest request)
        {
            string value = request.Headers.IfMatch;
            return string.IsNullOrWhiteSpace(value) || value.Trim() == "*" ? null : value.Trim().Trim('"');
        }
    }
}
