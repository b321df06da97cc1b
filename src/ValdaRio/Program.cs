/*
 * Starts the ASP.NET Core host. It prints the banner and registers a named CORS policy, the HTTP
 * client factory, controllers and Swagger. It then builds the app and copies the environment flag
 * into RequestHelper, so outgoing URLs point at the local or web endpoint.
 */
using DordeLio.Helpers;
using ValdaRio.Helpers;

namespace ValdaRio
{
    public class Program
    {
        public static void Main(string[] args)
        {
            var builder = WebApplication.CreateBuilder(args);

            //To print "Console Help Message".
            ConsoleHelper.printInitMessage();
            
            builder.Services.AddCors(options =>
            {
                // The policy allows credentials, which ASP.NET Core permits only with explicit
                // origins, so it lists the web and local origins.
                options.AddPolicy("CorsPolicy",
                    builder => builder.WithOrigins("https://www.branonor.com", "http://localhost:3000")
                    .AllowAnyMethod()
                    .AllowCredentials()
                    .AllowAnyHeader());
            });

            builder.Services.AddHttpClient();
            builder.Services.AddControllers();
            builder.Services.AddEndpointsApiExplorer();
            builder.Services.AddSwaggerGen();

            var app = builder.Build();
            // This must follow Build, since the environment is read from the built app, and
            // precede any request that calls RequestHelper.
            RequestHelper.isDevelopment = app.Environment.IsDevelopment();

            // Configure the HTTP request pipeline.
            if (app.Environment.IsDevelopment())
            {
                // Swagger and its UI are served only in the Development environment.
                app.UseSwagger();
                app.UseSwaggerUI();
            }

            app.UseAuthorization();
            app.MapControllers();

            //"CorsPolicy" is custom
            app.UseCors("CorsPolicy");

            app.Run();
        }
    }

}
