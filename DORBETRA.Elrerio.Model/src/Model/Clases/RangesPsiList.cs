/*
 * Plain data holder for one range entry: an Id and scheme number, plus Code, Column and Value
 * strings, each kept in a private backing field that stores whatever is assigned, null included,
 * with no conversion or checks.
 */
using System.Web;

namespace Model.Clases
{
    public class RangesPsiList
    {
        /// <summary>Position of the range in its scheme (1 to the range count).</summary>
        public int Id { get; set; }

        /// <summary>Range scheme; scheme 2 holds the percentile bands.</summary>
        public int esq { get; set; }

        /// <summary>
        /// These fields are touched only through the matching properties, so the properties and the
        /// fields never disagree.
        /// </summary>
        private string codeField;

        private string columnField;

        private string valueField;

        /// <remarks/>
        public string Code
        {
            get
            {
                return this.codeField;
            }
            set
            {
                this.codeField = value;
            }
        }

        /// <remarks/>
        public string Column
        {
            get
            {
                return this.columnField;
            }
            set
            {
                this.columnField = value;
            }
        }

        /// <remarks/>
        public string Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }
}
