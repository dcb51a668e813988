/*
 * Registers localization, the AutoMapper profiles from this assembly and a SQLite DbContext, then
 * creates the database at startup.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Modularity;
using Zalvotia.Ics.SettlingTank.Clients;

namespace Zalvotia.Ics.SettlingTank.Web;

public class SettlingTankWebModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddLocalization();
        context.Services.AddAutoMapper(typeof(SettlingTankWebModule));
        // Reads the "SettlingTank" connection string from configuration, so overrides such as a
        // test's UseSetting take effect.
        context.Services.AddDbContext<SettlingTankDbContext>((services, options) =>
            options.UseSqlite(services.GetRequiredService<IConfiguration>().GetConnectionString("SettlingTank")));
    }

    public override void OnApplicationInitialization(ApplicationInitializationContext context)
    {
        // A scope is needed because the DbContext is scoped; EnsureCreated builds the schema only
        // when the database does not yet exist.
        using var scope = context.ServiceProvider.CreateScope();
        scope.ServiceProvider.GetRequiredService<SettlingTankDbContext>().Database.EnsureCreated();
    }
}
