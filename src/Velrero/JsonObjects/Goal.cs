/*
 * A care-plan goal made of a Code, dates, priority and status strings, and a GoalMeasure. In
 * GoalMeasure the baseline and target are floats that share one unit, for example baseline 10,
 * target 5.
 */
namespace RestClients.Velrero.JsonObjects
{
    public class Goal
    {
        public Code code { get; set; }
        public string creationDate { get; set; }
        public GoalMeasure goalMeasure { get; set; }
        public string startDate { get; set; }
        public string endDate { get; set; }
        public string priority { get; set; }
        public string status { get; set; }
        public string commnet { get; set; }
    }

    public class GoalMeasure
    {
        public float baseline { get; set; }
        public float target { get; set; }
        public string unit { get; set; }
    }
}
