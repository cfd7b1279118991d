/*
 * Defines a plain holder for a job position's code, name and description. Each property reads or
 * writes its backing field with no validation, and values start as null until set.
 */
namespace DORBETRA.Elrerio.Views.WebService
{
    public class JobPosition
    {
        private string positionCode;
        private string positionName;
        private string positionDescription;

        public string PositionCode
        {
            get { return positionCode; }
            set { positionCode = value; }
        }
        public string PositionName
        {
            get { return positionName; }
            set { positionName = value; }
        }
        public string PositionDescription
        {
            get { return positionDescription; }
            set { positionDescription = value; }
        }
    }
}
