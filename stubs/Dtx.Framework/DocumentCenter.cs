// Stand-in for the host program's Document Center description (Dtx.Common): the types the
// report's Document Center path serializes. Nothing in the report calls that path.
using System;
using System.Collections.Generic;

namespace Dtx.Common
{
    public class DocumentCenterDocument
    {
        public string Note { get; set; }
        public DateTime ReferenceDate { get; set; }
        public string DocumentType { get; set; }
        public string Description { get; set; }
        public string Category { get; set; }
        public List<DocumentCenterAttachment> Attachments { get; set; }
    }

    public class DocumentCenterAttachment
    {
        public string Type { get; set; }
        public int Key { get; set; }
    }
}
