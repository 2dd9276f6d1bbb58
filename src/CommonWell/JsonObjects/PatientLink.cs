/*
 * Pairs a patient reference string with a single identifier.
 */
namespace RestClients.CommonWell.JsonObjects
{
    public class PatientLink
    {
        public string patient { get; set; }
        public Identifier identifier { get; set; }
    }
}
