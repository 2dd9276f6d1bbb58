/*
 * Network link changes, kept in a public field instead of a property.
 */
namespace RestClients.CommonWell.JsonPatientResponseObjects
{
    public class EmbeddedNetworkLink
    {
        public LinkChange[] networkLink;
    }
}
