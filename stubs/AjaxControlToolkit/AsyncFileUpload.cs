// Stand-in for AjaxControlToolkit's AsyncFileUpload (the toolkit is not served by any registry).
// A plain file input: the file comes with the page's own postback instead of a background
// upload, and UploadedComplete is raised on that postback when a file came.
using System;
using System.Drawing;
using System.Web.UI.WebControls;

namespace AjaxControlToolkit
{
    public class AsyncFileUploadEventArgs : EventArgs
    {
        public AsyncFileUploadEventArgs(string fileName, string fileSize)
        {
            FileName = fileName;
            FileSize = fileSize;
        }

        public string FileName { get; private set; }
        public string FileSize { get; private set; }
    }

    public class AsyncFileUpload : FileUpload
    {
        public event EventHandler<AsyncFileUploadEventArgs> UploadedComplete;

        public Color ErrorBackColor { get; set; }

        /// <summary>Files are not kept between requests here, so there is nothing stored to clear.</summary>
        public void ClearAllFilesFromPersistedStore() { }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (Page.IsPostBack && HasFile && UploadedComplete != null)
                UploadedComplete(this, new AsyncFileUploadEventArgs(FileName, PostedFile.ContentLength.ToString()));
        }
    }
}
