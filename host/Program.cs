/*
 * Hosts the settling-tank module with Razor Pages and controllers, and serves the module
 * assembly's embedded files as static content.
 */
using Microsoft.Extensions.FileProviders;
using Zalvotia.Ics.SettlingTank.Web;

var builder = WebApplication.CreateBuilder(args);
var application = builder.Services.AddApplication<SettlingTankWebModule>();
builder.Services.AddRazorPages();
builder.Services.AddControllers();

var app = builder.Build();
// Runs after Build, because module initialization needs the built service provider.
application.Initialize(app.Services);
app.UseStaticFiles(new StaticFileOptions { FileProvider = new EmbeddedFileProvider(typeof(SettlingTankWebModule).Assembly) });
app.MapRazorPages();
app.MapControllers();
app.Run();
