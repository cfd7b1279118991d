/*
 * Wraps an uploaded HttpPostedFileBase and exposes its path parts, raw bytes and text lines. The
 * constructor marks null or zero-length uploads as empty and splits the file name right away. Data
 * and Lines are read from the input stream on first access and then cached. Before reading lines,
 * the bytes are trial-decoded to choose strict UTF-8 or Windows-1252.
 */
using DORBETRA.Elrerio.Utility.Entities;
using System.Text;
using System.Collections.Generic;
using DORBETRA.Elrerio.Utility.Enums;
using System.Web;
using System.IO;

namespace  DORBETRA.Elrerio.Utility.Entities
{
    public sealed class FileItem
    {
        HttpPostedFileBase file;
        List<string> lines;
        byte[] data;
        string name;
        string extension;
        string fullName;
        string directory;
        string directoryAndName;
        bool isEmpty;
        /// <summary>
        /// The constructor overwrites this, leaving it true only for a null argument; isEmpty
        /// covers both null and zero-length uploads.
        /// </summary>
        bool isNull = true;
        Encoding encoding;
        public FileItem(HttpPostedFileBase fileContent)
        {
            this.file = fileContent;
            this.isNull = fileContent == null;
            if(this.isNull || fileContent.ContentLength == 0)
            {
                this.isEmpty = true;
            }
            this.GetPartsName();
        }
        public string Name
        {
            get
            {
                return this.name;
            }
        }
        public string Extension
        {
            get
            {
                return this.extension;
            }
        }
        public string FullName
        {
            get
            {
                return this.fullName;
            }
        }
        public string Directory
        {
            get
            {
                return this.directory;
            }
        }
        public string DirectoryAndName
        {
            get
            {
                return this.directoryAndName;
            }
        }
        public List<string> Lines
        {
            get
            {
                if(this.lines == null)
                {
                    this.GetLines();
                }
                return this.lines;
            }
        }
        public byte[] Data
        {
            get
            {
                // Stays null for an empty or null upload, because GetData leaves data unset in
                // that case.
                if (this.data == null)
                {
                    this.GetData();
                }
                return this.data;
            }
        }

        private void GetData()
        {
            if (!this.isEmpty)
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    // Rewinding lets the bytes be read even after something else has consumed the
                    // stream.
                    this.file.InputStream.Position = 0;
                    this.file.InputStream.CopyTo(ms);
                    this.data = ms.ToArray();
                }
            }
        }
        /// <summary>
        /// An empty upload gives an empty list rather than null. GetEncoding loads the bytes before
        /// the StreamReader is created, and disposing that reader also closes the input stream, so
        /// Data is already cached by then.
        /// </summary>
        private void GetLines()
        {
            this.lines = new List<string>();
            this.GetEncoding();
            if (!this.isEmpty)
            {
                this.file.InputStream.Position = 0;
                using (StreamReader file = new StreamReader(this.file.InputStream, encoding))
                {
                    while (!file.EndOfStream)
                    {
                        this.lines.Add(file.ReadLine());
                    }
                }
            }
        }

        /// <summary>
        /// Tries each encoding with exception fallbacks and keeps the first one that decodes the
        /// whole byte array, so valid UTF-8 wins and other input falls to code page 1252. If
        /// neither decodes, encoding stays null. GetData runs every time, so the bytes are re-read
        /// from the stream on each call.
        /// </summary>
        private void GetEncoding()
        {
            Encoding[] encodings ={
                                   Encoding.GetEncoding("UTF-8", new EncoderExceptionFallback(), new DecoderExceptionFallback()),
                                   Encoding.GetEncoding(1252, new EncoderExceptionFallback(), new DecoderExceptionFallback())
                               };

            this.GetData();
            if (this.data == null)
                return;
            foreach (Encoding encoding in encodings)
            {
                try
                {
                    encoding.GetString(this.data);
                    this.encoding = encoding;
                }
                catch (DecoderFallbackException)
                {
                    continue;
                }

                break;
            }
        }
        /// <summary>
        /// Splits FileName at the last backslash; for example, "C:\docs\Report.CSV" gives directory
        /// "C:\docs", fullName "Report.CSV", name "Report" and extension "csv". With no backslash,
        /// position is -1 and fullName is the whole string. If the name has no dot, or its only dot
        /// is the first character, name keeps the full name and the extension comes from the
        /// content type.
        /// </summary>
        private void GetPartsName()
        {
            if (!this.isNull)
            {
                this.directoryAndName = this.file.FileName;
                int position = this.directoryAndName.LastIndexOf(@"\");
                if (position > 0)
                {
                    this.directory = this.directoryAndName.Substring(0, position);
                }
                this.fullName = this.directoryAndName.Substring(position + 1);
                position = this.fullName.LastIndexOf(".");
                this.name = this.fullName.Substring(0, position > 0 ? position : this.fullName.Length);
                this.extension = position > 0 ? this.fullName.Substring(position + 1).ToLower() : null;
                if(this.extension == null)
                    this.GetExtension();
            }
        }
        /// <summary>
        /// Looks up the extension for the upload's MIME content type through MimeTypeDictionary.
        /// </summary>
        private void GetExtension()
        {
            this.extension = new MimeTypeDictionary().GetExtension(this.file.ContentType);
        }
    }
}
