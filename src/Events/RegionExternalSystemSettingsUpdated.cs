/*
 * A message setting, per region code, whether orders are sent to an external system.
 */
namespace Bravimex.Events
{
    public class RegionExternalSystemSettingsUpdated
    {
        public string RegionCode { get; set; }
        public bool SendOrderToExternalSystem { get; set; }
    }
}
