/*
 * Page model for the alarm-setting list page. It prepares no server data, and the view renders on
 * its own.
 */
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.RazorPages;

namespace Zalvotia.Ics.SettlingTank.Web.Pages.Clients.SettlingTankClientAlarmSetting;

public class IndexModel : SettlingTankPageModel
{
    public virtual async Task OnGetAsync()
    {
        await Task.CompletedTask;
    }
}
