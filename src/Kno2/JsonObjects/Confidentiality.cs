/*
 * Three confidentiality levels, numbered 0, 1 and 2 in the order declared.
 */
namespace RestClients.Kno2.JsonObjects
{
    public enum Confidentiality
    {
        Normal, Restricted, VeryRestricted
    }
}
