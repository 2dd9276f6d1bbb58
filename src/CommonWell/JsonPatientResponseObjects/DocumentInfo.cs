/*
 * One bundle entry: its id, the document reference it holds and an action string.
 */
using System;

namespace RestClients.CommonWell.JsonPatientResponseObjects
{
    public class DocumentInfo
    {
        public string id { get; set; }
        public DocumentReference content { get; set; }
        public string Action { get; set; }
    }
}
