/*
 * Holds a single type string under the JSON key type.
 */
namespace RestClients.CommonWell.JsonObjects
{
    public class MergeType
    {
        public string type { get; set; }
    }
}
