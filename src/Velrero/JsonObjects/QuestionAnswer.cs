/*
 * Links one Question to its Answer within the list held by Assessments.
 */
namespace RestClients.Velrero.JsonObjects
{
    public class QuestionAnswer
        
    {
        public Question question { get; set; }
        public Answer answer { get; set; }
    }
}
