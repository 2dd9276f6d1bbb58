/*
 * An allergy entry with two Code values, a status, dates held as unparsed strings, and a comment.
 */
namespace RestClients.Velrero.JsonObjects
{
    public class Allergy
    {
        public Code type { get; set; }
        public Code code { get; set; }
        public string status { get; set; }
        public string startDate { get; set; }
        public string endDate { get; set; }
        public string comment { get; set; }
     }
}
