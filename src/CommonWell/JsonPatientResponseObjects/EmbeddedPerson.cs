/*
 * An array of person responses, kept in a public field named person.
 */
namespace RestClients.CommonWell.JsonPatientResponseObjects
{
    public class EmbeddedPerson
    {
        public PersonResponse[] person;
    }
}
