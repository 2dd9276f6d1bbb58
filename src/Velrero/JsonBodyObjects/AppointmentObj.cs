/*
 * Wraps one Appointment so that each list item serializes as {"appointment": {...}}.
 */
using RestClients.Velrero.JsonObjects;

namespace RestClients.Velrero.JsonBodyObjects
{
    public class AppointmentObj
    {
        public Appointment appointment { get; set; }
    }
}
