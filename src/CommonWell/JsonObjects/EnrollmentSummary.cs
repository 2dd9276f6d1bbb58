/*
 * Enrollment and unenrollment dates and who performed each, all kept as plain strings.
 */
namespace RestClients.CommonWell.JsonObjects
{
    public class EnrollmentSummary
    {
        public string dateEnrolled { get; set; }
        public string enroller { get; set; }
        public string dateUnenrolled { get; set; }
        public string unenroller { get; set; }
    }
}
