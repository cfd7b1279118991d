/*
 * Carries an interviewer number and a competences string as plain settable properties, defaulting
 * to 0 and null.
 */
using System.Web;

namespace ZalviTor.Resources.UIControls
{
    public class ObjInterviewSave
    {
        private int interviewer;
        public int Interviewer
        {
            get { return interviewer; }
            set { interviewer = value; }
        }

        private string competences;
        public string Competences
        {
            get { return competences; }
            set { competences = value; }
        }
    }
}
