/*
 * A patient record with an active flag as text, a provider organization, identifiers and
 * demographic details.
 */
namespace RestClients.CommonWell.JsonObjects
{
    public class Patient
    {
        public string Active { get; set; }
        public Organization provider { get; set; }
        public Identifier[] identifier { get; set; }
        public Details details { get; set; }
    }
}
