/*
 * A single coded question, paired with an Answer inside QuestionAnswer.
 */
namespace RestClients.Velrero.JsonObjects
{
    public class Question
    {
        public Code code { get; set; }
    }
}
