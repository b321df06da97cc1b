using System.Net.Http.Json;
using System.Text.Json;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using SkiaSharp;
using SourceAFIS;
using ValdaRio.Models;
using Xunit;

namespace ValdaRio.Tests
{
    public class ApiTests : IClassFixture<ApiTests.DevelopmentFactory>
    {
        public class DevelopmentFactory : WebApplicationFactory<Program>
        {
            protected override void ConfigureWebHost(IWebHostBuilder builder) => builder.UseEnvironment("Development");
        }

        readonly HttpClient client;

        public ApiTests(DevelopmentFactory factory)
        {
            client = factory.CreateClient();
        }

        /// <summary>A PNG of grey noise, as base64 without its '=' padding.</summary>
        static string Image(int seed)
        {
            var random = new Random(seed);
            using var bitmap = new SKBitmap(40, 40);
            for (int y = 0; y < 40; y++)
                for (int x = 0; x < 40; x++)
                {
                    var grey = (byte)random.Next(256);
                    bitmap.SetPixel(x, y, new SKColor(grey, grey, grey));
                }
            return Convert.ToBase64String(bitmap.Encode(SKEncodedImageFormat.Png, 100).ToArray()).TrimEnd('=');
        }

        async Task<APIResponse<string>> Post(string route, object body)
        {
            var response = await client.PostAsJsonAsync(route, body);
            return (await response.Content.ReadFromJsonAsync<APIResponse<string>>())!;
        }

        [Fact]
        public async Task Health_answers_ok()
        {
            var response = await client.GetAsync("/api/v1/health");
            response.EnsureSuccessStatusCode();
            var body = await response.Content.ReadFromJsonAsync<APIResponse<string>>();
            Assert.Equal("ok", body!.data);
            Assert.True(body.success);
        }

        [Fact]
        public async Task Status_accepts_only_the_same_major_version()
        {
            var same = await Post("/api/v1/status", new { version = "1.0.0" });
            Assert.True(same.success);
            Assert.Equal("Comunicación establecida.", same.data);

            var other = await Post("/api/v1/status", new { version = "2.0.0" });
            Assert.False(other.success);
            Assert.Equal(ValdaRio.Helpers.ErrorMessagesHelper.getIncompatibilityErrorMessage(), other.message);
        }

        [Fact]
        public async Task Convert_turns_an_image_into_a_template_and_refuses_other_data()
        {
            var image = Image(1);
            Assert.NotEqual(0, image.Length % 4);
            var converted = await Post("/api/v1/convert", new { imageData = image, version = "1.0.0" });
            Assert.True(converted.success, converted.message);
            new FingerprintTemplate(Convert.FromBase64String(converted.data!));

            var notImage = await Post("/api/v1/convert", new { imageData = "bm8gaW1hZ2U", version = "1.0.0" });
            Assert.False(notImage.success);
            Assert.StartsWith("Something went wrong", notImage.message);
        }

        [Fact]
        public async Task Preflight_from_the_web_application_is_allowed()
        {
            var request = new HttpRequestMessage(HttpMethod.Options, "/api/v1/convert");
            request.Headers.Add("Origin", "http://localhost:3000");
            request.Headers.Add("Access-Control-Request-Method", "POST");
            var response = await client.SendAsync(request);
            Assert.Equal("http://localhost:3000", response.Headers.GetValues("Access-Control-Allow-Origin").Single());
        }

        [Fact]
        public async Task Swagger_lists_the_four_routes()
        {
            using var document = JsonDocument.Parse(await client.GetStringAsync("/swagger/v1/swagger.json"));
            var paths = document.RootElement.GetProperty("paths").EnumerateObject().Select(p => p.Name).Order();
            Assert.Equal(new[] { "/api/v1/authenticate", "/api/v1/convert", "/api/v1/health", "/api/v1/status" }, paths);
        }

        [Fact]
        public async Task Authenticate_identifies_a_client_loaded_from_the_web_application()
        {
            var clients = new List<object>();
            string? firstTemplate = null;
            for (int seed = 1; seed <= 2; seed++)
            {
                var template = (await Post("/api/v1/convert", new { imageData = Image(seed), version = "1.0.0" })).data;
                firstTemplate ??= template;
                clients.Add(new { id = "client" + seed, name = "Cliente " + seed, fingerTemplate = template, createdAt = DateTime.UtcNow });
            }
            for (int copy = 3; copy <= 1500; copy++)
                clients.Add(new { id = "client" + copy, name = "Cliente " + copy, fingerTemplate = firstTemplate, createdAt = DateTime.UtcNow.AddDays(-1) });
            var clientsFile = Path.GetTempFileName();
            File.WriteAllText(clientsFile, JsonSerializer.Serialize(clients));
            await using var webApp = WebApp.Program.Build(new[] { "--ClientsFile=" + clientsFile });
            await webApp.StartAsync();

            var second = await Post("/api/v1/authenticate", new { imageData = Image(2), version = "1.0.0", token = "session" });
            Assert.True(second.success, second.message);
            Assert.Equal("client2", second.data);

            var probe = Image(3);
            var unknown = await Task.WhenAll(Enumerable.Range(0, 8).Select(_ => Post("/api/v1/authenticate", new { imageData = probe, version = "1.0.0", token = "session" })));
            Assert.All(unknown, answer => Assert.Equal("El cliente no pudo ser identificado.", answer.message));

            var noSession = await Post("/api/v1/authenticate", new { imageData = probe, version = "1.0.0", token = "" });
            Assert.False(noSession.success);
            Assert.StartsWith("Something went wrong", noSession.message);
        }

        [Fact]
        public void Sync_endpoint_keeps_the_search_in_its_own_parameter()
        {
            var endpoint = ValdaRio.Helpers.RequestHelper.getSyncClientDataEndpoint("Ana & Luis=1", 0, 1000, "createdAt", "desc");
            Assert.EndsWith("/api/v1/clients/sync?search=Ana%20%26%20Luis%3D1&page=0&size=1000&order-by=createdAt&order-as=desc", endpoint);
        }
    }
}
