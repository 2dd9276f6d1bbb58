/*
 * A single coded answer, paired with a Question inside QuestionAnswer.
 */
namespace RestClients.Velrero.JsonObjects
{
    public class Answer
    {
        public Code code { get; set; }
    }

}
