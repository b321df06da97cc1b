// Stand-in for the web application's clients sync API (GET /api/v1/clients/sync), which is another program
// and can't be had here. It serves on http://localhost:3000 the clients of a JSON file whose path is the
// setting ClientsFile, and signs nobody in: any non-empty session cookie is taken as a session.
using System.Text.Json;
using DordeLio.Constants;
using Microsoft.AspNetCore.Mvc;

namespace WebApp
{
    public record Client(string id, string name, string fingerTemplate, DateTime createdAt);

    public class Program
    {
        public static void Main(string[] args) => Build(args).Run();

        public static WebApplication Build(string[] args)
        {
            var builder = WebApplication.CreateBuilder(args);
            builder.WebHost.UseUrls(Constants.LOCAL_ENDPOINT);
            var app = builder.Build();
            var clientsFile = app.Configuration["ClientsFile"] ?? Path.Combine(app.Environment.ContentRootPath, "clients.json");

            app.MapGet("/api/v1/clients/sync", (HttpRequest request, string? search, int page, int size,
                [FromQuery(Name = "order-by")] string? orderBy, [FromQuery(Name = "order-as")] string? orderAs) =>
            {
                if (string.IsNullOrEmpty(request.Cookies[Constants.WEB_SESSION_COOKIE_NAME]) && string.IsNullOrEmpty(request.Cookies[Constants.LOCAL_SESSION_COOKIE_NAME]))
                    return Results.Json(new { data = (object?)null, success = false, message = "Sesión no válida." }, statusCode: 401);

                var clients = JsonSerializer.Deserialize<List<Client>>(File.ReadAllText(clientsFile), JsonSerializerOptions.Web)!
                    .Where(c => string.IsNullOrEmpty(search) || c.name.Contains(search, StringComparison.OrdinalIgnoreCase));
                if (orderBy == "createdAt")
                    clients = orderAs == "desc" ? clients.OrderByDescending(c => c.createdAt) : clients.OrderBy(c => c.createdAt);
                var all = clients.ToList();
                int lastPage = Math.Max(0, (all.Count - 1) / size);
                var pagination = new { currentPage = page, nextPage = page < lastPage ? page + 1 : (int?)null, lastPage, totalRecords = all.Count };
                return Results.Json(new { data = new { records = all.Skip(page * size).Take(size), pagination }, success = true, message = "" });
            });
            return app;
        }
    }
}
