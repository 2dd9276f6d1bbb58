/*
 * A document reference record: identifiers, subject, type, authors, custodian, authenticator,
 * status codes, confidentiality, MIME type, size, hash, location and context. Most scalar values,
 * including created, indexed and size, stay strings, so deserialization parses no dates or
 * numbers.
 */
using RestClients.CommonWell.DocumentResponseObjects;
using RestClients.CommonWell.JsonObjects;

namespace RestClients.CommonWell.JsonPatientResponseObjects
{
    public class DocumentReference
    {
        public Links _links{ get; set; }
        public string resourceType { get; set; }
        public DocumentText text { get; set; }
        public Contained[] contained { get; set; }
        public Identifier masterIdentifier { get; set; }
        public Identifier[] identifier { get; set; }
        public Subject subject { get; set; }
        public DocumentType type { get; set; }
        public CodeableConcept @class { get; set; }
        public Author[] author { get; set; }
        /// <summary>
        /// Provider resolves to the type declared in this namespace, which holds type, reference
        /// and display strings.
        /// </summary>
        public Provider custodian { get; set; }
        public Provider authenticator { get; set; }
        public string policyManager { get; set; }
        public string created { get; set; }
        public string indexed { get; set; }
        public string status { get; set; }
        public CodeableConcept docStatus { get; set; }
        public string[] relatesTo { get; set; }
        public string description { get; set; }
        public CodeableConcept[] confidentiality { get; set; }
        public string primaryLanguage { get; set; }
        public string mimeType { get; set; }
        public string size { get; set; }
        public string hash { get; set; }
        public string location { get; set; }
        public DocumentContext context { get; set; }

    }
}
