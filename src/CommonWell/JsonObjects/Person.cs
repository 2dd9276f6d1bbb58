/*
 * A person record that carries only demographic details.
 */
namespace RestClients.CommonWell.JsonObjects
{
    public class Person
    {
        public Details details { get; set; }
    }
}
