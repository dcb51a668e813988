/*
 * EF Core context over the three settling-tank tables. Each entity's Id property becomes its key
 * by convention, and the module configures SQLite for the context.
 */
using Microsoft.EntityFrameworkCore;

namespace Zalvotia.Ics.SettlingTank.Clients;

public class SettlingTankDbContext : DbContext
{
    public SettlingTankDbContext(DbContextOptions<SettlingTankDbContext> options) : base(options)
    {
    }

    public DbSet<SettlingTankClient> SettlingTankClients { get; set; }

    public DbSet<SettlingTankClientAlarmSetting> SettlingTankClientAlarmSettings { get; set; }

    public DbSet<SettlingTankClientVerificationSetting> SettlingTankClientVerificationSettings { get; set; }
}
