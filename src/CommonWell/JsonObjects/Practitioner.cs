/*
 * A practitioner's names, with a role given as a coded concept.
 */
namespace RestClients.CommonWell.JsonObjects
{
    public class Practitioner
    {
        public Name[] name { get; set; }
        public CodeableConcept role { get; set; }

    }
}
