/*
 * Front-page data for an evaluation report. Age and career are strings, and the application date
 * is a DateTime that holds DateTime.MinValue until it is set.
 */
using System;

namespace Model.Clases
{
    public class ReportFrontEvaluateInfo
    {
        private string _age;
        public string Age
        {
            get { return _age; }
            set { _age = value; }
        }

        private string _career;
        public string Career
        {
            get { return _career; }
            set { _career = value; }
        }

        private DateTime _dateApplication;
        public DateTime DateApplication
        {
            get { return _dateApplication; }
            set { _dateApplication = value; }
        }
    }
}
