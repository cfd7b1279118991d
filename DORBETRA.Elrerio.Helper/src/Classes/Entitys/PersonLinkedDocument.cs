/*
 * Describes a document linked to a person: the document, link and person ids, a name, a file name
 * and the raw file bytes. It also holds nullable register and expiry dates, a text form of the
 * expiry date, and expired, active and validity flags.
 */
using System;

namespace DORBETRA.Elrerio.Helper.Classes.Entitys
{
    public class PersonLinkedDocument
    {
        public int DocumentId { get; set; }
        public int LinkedDocumentId { get; set; }
        public int PersonId { get; set; }

        public string Name { get; set; }
        public string FileName { get; set; }
        public byte[] FileData { get; set; }

        public DateTime? RegisterDate { get; set; }
        public DateTime? ExpireDate { get; set; }
        /// <summary>
        /// ExpireDateStr is set on its own and is never derived from ExpireDate here, so the two
        /// can disagree if only one is updated.
        /// </summary>
        public string ExpireDateStr { get; set; }

        // False = Not Expired
        public bool Expired { get; set; }
        // False = Not Active
        public bool Active { get; set; }
        public bool ValidityExpire { get; set; }
    }
}
