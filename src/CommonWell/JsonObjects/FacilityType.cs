/*
 * Wraps the codings that classify a facility.
 */
namespace RestClients.CommonWell.JsonObjects
{
    public class FacilityType
    {
        public Coding[] coding { get; set; }
    }
}
