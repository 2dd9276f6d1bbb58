/*
 * The assessment block of a CarePlan, holding a list of question and answer pairs plus a comment.
 */
using System.Collections.Generic;

namespace RestClients.Velrero.JsonObjects
{
    public class Assessments
    {
        public List<QuestionAnswer> questionAnswers { get; set; }
        public string comment { get; set; }
    }

}
