/*
 * Form model that carries just a tank's Name and DeviceNo for create and edit.
 */
namespace Zalvotia.Ics.SettlingTank.Web.Pages.SettlingTank.Clients.SettlingTankClient.ViewModels;

public class CreateEditSettlingTankClientViewModel
{
    public string Name { get; set; }

    public string DeviceNo { get; set; }
}
