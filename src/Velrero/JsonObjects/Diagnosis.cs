/*
 * A diagnosis entry inside a CarePlan: one Code plus status and comment text.
 */
namespace RestClients.Velrero.JsonObjects
{
    public class Diagnosis
    {
        public Code code { get; set; }
        public string comment { get; set; }
        public string status { get; set; }
    }
}
