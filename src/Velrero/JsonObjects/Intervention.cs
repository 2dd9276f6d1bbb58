/*
 * A care-plan intervention: a Code plus created and target dates, priority, status and comment,
 * all held as strings.
 */
namespace RestClients.Velrero.JsonObjects
{
    public class Intervention
    {
        public Code code { get; set; }
        public string createdDate { get; set; }
        public string targetDate { get; set; }
        public string priority { get; set; }
        public string status { get; set; }
        public string comment { get; set; }
    }
}
