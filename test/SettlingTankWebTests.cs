/*
 * End-to-end tests that start the host in memory through WebApplicationFactory and seed rows with
 * the app's own DbContext. They check rendered pages, embedded static files, the JSON endpoint and
 * form posts. Modal posts replay the page's own inputs, so they also show that hidden fields and
 * the antiforgery token make the round trip.
 */
using System.Net;
using System.Reflection;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.AspNetCore.Mvc.UI.Widgets;
using Xunit;
using Zalvotia.Ics.SettlingTank.Clients;
using Zalvotia.Ics.SettlingTank.Enums;
using Zalvotia.Ics.SettlingTank.Web.Components.SettlingTank.SettlingTankRecordCurrentWidget;
using Zalvotia.Ics.SettlingTank.Web.Components.SettlingTank.SettlingTankRecordSingleCurrentWidget;

namespace Zalvotia.Ics.SettlingTank.Web.Tests;

// Drives the example host, each test on a SQLite file of its own.
public class SettlingTankWebTests
{
    /// <summary>
    /// Page path of the alarm-setting pages; the same path under /Pages locates their embedded
    /// scripts.
    /// </summary>
    private const string AlarmPages = "/Clients/SettlingTankClientAlarmSetting/";
    private readonly WebApplicationFactory<Program> _factory;
    private readonly HttpClient _client;

    /// <summary>
    /// Tests run with the module feature switched on; the private constructor lets one test build a
    /// second host with the feature off.
    /// </summary>
    public SettlingTankWebTests() : this("true")
    {
    }

    private SettlingTankWebTests(string moduleEnabled)
    {
        // A new Guid in the file name gives every host, including the extra one, an empty database
        // of its own.
        _factory = new WebApplicationFactory<Program>().WithWebHostBuilder(host => host
            .UseSetting("ConnectionStrings:SettlingTank", $"Data Source={Path.GetTempPath()}{Guid.NewGuid()}.db")
            .UseSetting("Features:Ics.SettlingTank.EnableModule", moduleEnabled));
        // Creating the client starts the server, which runs module initialization and so creates
        // the schema in that file.
        _client = _factory.CreateClient();
    }

    /// <summary>
    /// A fresh scope per call gives a new DbContext, so reads see what the app committed rather
    /// than entities tracked earlier.
    /// </summary>
    private T Db<T>(Func<SettlingTankDbContext, T> use)
    {
        using var scope = _factory.Services.CreateScope();
        return use(scope.ServiceProvider.GetRequiredService<SettlingTankDbContext>());
    }

    /// <summary>
    /// Saves at once; EF Core fills in a default Guid Id on Add, so callers can use a seeded
    /// object's Id afterwards.
    /// </summary>
    private void Seed(params object[] rows) => Db(db =>
    {
        db.AddRange(rows);
        return db.SaveChanges();
    });

    private async Task<string> DashboardWithTanksAsync(Type widget)
    {
        // Seeds two tanks, only the first with a DO reading (6.25), which the single-tank test
        // expects to see.
        Seed(new SettlingTankClient { Name = "Tank 1", ValueDO = 6.25 }, new SettlingTankClient { Name = "Tank 2" });
        var files = widget.GetCustomAttribute<WidgetAttribute>();
        // Every script and style named by the widget's WidgetAttribute must be served with status
        // 200 before the home page is fetched.
        foreach (var file in files.ScriptFiles.Concat(files.StyleFiles))
        {
            Assert.Equal(HttpStatusCode.OK, (await _client.GetAsync(file)).StatusCode);
        }
        return await _client.GetStringAsync("/");
    }

    // Posts the modal's form as a browser does: its rendered fields and antiforgery token, with the changes.
    private async Task<HttpStatusCode> PostModalAsync(string url, params (string, string)[] changes)
    {
        // The pattern needs name before value inside an input tag, so it skips inputs without a
        // value and inputs whose attributes come in the other order; a repeated name makes
        // ToDictionary throw.
        var fields = Regex.Matches(await _client.GetStringAsync(url), "<input[^>]*? name=\"([^\"]+)\"[^>]*? value=\"([^\"]*)\"")
            .ToDictionary(m => m.Groups[1].Value, m => m.Groups[2].Value);
        foreach (var (name, value) in changes)
        {
            // Changes overwrite rendered values or add fields the page lacks.
            fields[name] = value;
        }
        return (await _client.PostAsync(url, new FormUrlEncodedContent(fields))).StatusCode;
    }

    [Fact]
    public async Task Carousel_is_offered_by_feature_with_a_slide_per_tank_and_the_saved_or_default_params()
    {
        var html = await DashboardWithTanksAsync(typeof(SettlingTankRecordCurrentWidgetViewComponent));
        // Defaults are an 18rem height and a 5000 interval; Tank 1's slide shows and Tank 2's is
        // hidden.
        Assert.Matches(@"<h2>SettlingTankRecordCurrentWidgetDashboardWidgetComponent</h2>[\s\S]*""height: 18rem"" data-interval=""5000"">\s*<section>\s*<h3>Tank 1</h3>[\s\S]*<section hidden=""hidden"">\s*<h3>Tank 2", html);
        // Query-string parameters replace the defaults on the same page.
        Assert.Contains(@"""height: 20rem"" data-interval=""2000""", await _client.GetStringAsync("/?height=20rem&carouselInterval=2000"));
        // A second host with the feature off renders no carousel at all.
        Assert.DoesNotContain("carousel", await new SettlingTankWebTests("false")._client.GetStringAsync("/"));
    }

    [Fact]
    public async Task Single_tank_widget_lists_every_tank_and_shows_the_first_reading()
    {
        var html = await DashboardWithTanksAsync(typeof(SettlingTankRecordSingleCurrentWidgetViewComponent));
        // Options appear in name order, each with a Guid value.
        Assert.Matches(@"<select>\s*<option value=""[-\w]+"">Tank 1</option>\s*<option value=""[-\w]+"">Tank 2</option>", html);
        Assert.Matches(@"<section data-client=""[-\w]+"">\s*<h3>Tank 1</h3>[\s\S]*<dd>6.25</dd>[\s\S]*<section data-client=""[-\w]+"" hidden=""hidden"">\s*<h3>Tank 2", html);
    }

    [Fact]
    public async Task Alarm_setting_list_page_loads_its_rows_from_the_endpoint()
    {
        Seed(new SettlingTankClientAlarmSetting { Name = "Basin A" });
        Assert.Contains("<script src=\"/Pages" + AlarmPages + "Index.js\">", await _client.GetStringAsync(AlarmPages));
        Assert.Equal(HttpStatusCode.OK, (await _client.GetAsync("/Pages" + AlarmPages + "Index.js")).StatusCode);
        Assert.Contains("\"name\":\"Basin A\"", await _client.GetStringAsync("/api/settling-tank/client-alarm-setting"));
    }

    [Fact]
    public async Task Alarm_setting_create_modal_stores_the_setting()
    {
        // Only Name and MinValuePH change; the other rendered values, including the token, are
        // posted as the page gave them.
        Assert.Equal(HttpStatusCode.NoContent, await PostModalAsync(AlarmPages + "CreateModal", ("ViewModel.Name", "Basin A"), ("ViewModel.MinValuePH", "6.5")));
        Assert.Equal(6.5, Db(db => db.SettlingTankClientAlarmSettings.Single(s => s.Name == "Basin A").MinValuePH));
    }

    [Fact]
    public async Task Alarm_setting_create_modal_refuses_an_empty_name_and_stores_nothing()
    {
        // No Name is posted, so validation fails with 400 and the table stays empty.
        Assert.Equal(HttpStatusCode.BadRequest, await PostModalAsync(AlarmPages + "CreateModal", ("ViewModel.MaxValueDO", "8")));
        Assert.Equal(0, Db(db => db.SettlingTankClientAlarmSettings.Count()));
    }

    [Fact]
    public async Task Alarm_setting_edit_modal_opens_prefilled_and_keeps_the_hidden_values()
    {
        var setting = new SettlingTankClientAlarmSetting { Name = "Basin A", MinValueDO = 1.5, MessageGroupId = Guid.NewGuid() };
        Seed(setting);
        // Only Remark changes; MessageGroupId must survive the round trip through the form's
        // rendered inputs.
        Assert.Equal(HttpStatusCode.NoContent, await PostModalAsync(AlarmPages + "EditModal?id=" + setting.Id, ("ViewModel.Remark", "new")));
        var stored = Db(db => db.SettlingTankClientAlarmSettings.Single());
        Assert.Equal(("Basin A", 1.5, setting.MessageGroupId, "new"), (stored.Name, stored.MinValueDO, stored.MessageGroupId, stored.Remark));
    }

    [Fact]
    public async Task Verification_setting_edit_modal_shows_the_tank_read_only_and_keeps_the_state()
    {
        var tank = new SettlingTankClient { Id = Guid.NewGuid(), Name = "Tank 1", DeviceNo = "ST-001" };
        var setting = new SettlingTankClientVerificationSetting { ClientId = tank.Id, DataType = SettlingTankDataType.PH, State = SettlingTankVerificationSettingState.Enabled, StartTime = DateTime.Today };
        Seed(tank, setting);
        var url = "/Clients/SettlingTankClientVerificationSetting/EditModal?id=" + setting.Id;
        // The device number and name render read-only, the PH radio is checked, and verification
        // type Zero (value 0) is selected.
        Assert.Matches(@"readonly .* value=""ST-001""[\s\S]*readonly .* value=""Tank 1""[\s\S]*""PH"" checked[\s\S]*selected=""selected"" value=""0""", await _client.GetStringAsync(url));

        // DataType is posted by enum name and VerificationType by number, where 1 is Span; State
        // is not posted and must stay Enabled.
        Assert.Equal(HttpStatusCode.NoContent, await PostModalAsync(url, ("ViewModel.DataType", "WQ"), ("ViewModel.VerificationType", "1")));
        var stored = Db(db => db.SettlingTankClientVerificationSettings.Single());
        Assert.Equal((SettlingTankDataType.WQ, SettlingTankVerificationType.Span, SettlingTankVerificationSettingState.Enabled, DateTime.Today),
            (stored.DataType, stored.VerificationType, stored.State, stored.StartTime));
    }
}
