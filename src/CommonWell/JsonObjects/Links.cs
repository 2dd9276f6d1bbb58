/*
 * Hypermedia link slots, each an Href. Any slot missing from the JSON stays null, so callers must
 * check for null before reading href.
 */
namespace RestClients.CommonWell.JsonObjects
{
    public class Links
    {
        public Href self { get; set; }
        public Href person { get; set; }
        public Href unenroll { get; set; }
        public Href enroll { get; set; }
        public Href personMatch { get; set; }
        public Href patientMatch { get; set; }
        public Href patientLink { get; set; }
        public Href networkLink { get; set; }
        public Href upgrade { get; set; }
        public Href downgrade { get; set; }
    }
}
