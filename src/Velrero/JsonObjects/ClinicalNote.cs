/*
 * One note with its author's Name, a priority string and a date-time stored as text.
 */
namespace RestClients.Velrero.JsonObjects
{
    public class ClinicalNote
    {
        public string dateTime { get; set; }
        public Name author { get; set; }
        public string priority { get; set; }
        public string note { get; set; }
    }
}
