/*
 * Demographics used by patient and person records: names, addresses, birth date as text, gender as
 * a coding, identifiers, telecoms and a photo.
 */
namespace RestClients.CommonWell.JsonObjects
{
    public class Details
    {
        public Name[] name { get; set; }
        public Address[] address { get; set; }
        public string birthDate { get; set; }
        public Coding gender { get; set; }
        public Identifier[] identifier { get; set; }
        public Telecom[] telecom { get; set; }
        public Picture photo { get; set; }
    }
}
