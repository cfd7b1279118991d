/*
 * Person data for a report under short property names, each a plain get/set over its own field.
 * loi is the only nullable number and starts null. The other ints start at 0 or the int default,
 * iev starts false, the strings start null and photo stays null until set.
 */
namespace Model.Clases
{
    public class ReportPersonInfo
    {
        private int _pid = 0;
        public int pid
        {
            get { return _pid; }
            set { _pid = value; }
        }

        private int _ppi = 0;
        public int ppi
        {
            get { return _ppi; }
            set { _ppi = value; }
        }

        private int _jpi;
        public int jpi
        {
            get { return _jpi; }
            set { _jpi = value; }
        }

        /// <summary>
        /// Nullable, so an unset value reads as null rather than 0.
        /// </summary>
        private int? _loi = null;
        public int? loi
        {
            get { return _loi; }
            set { _loi = value; }
        }

        private int _ptp = 0;
        public int ptp
        {
            get { return _ptp; }
            set { _ptp = value; }
        }

        private int _vid = 0;
        public int vid
        {
            get { return _vid; }
            set { _vid = value; }
        }

        private bool _iev = false;
        public bool iev
        {
            get { return _iev; }
            set { _iev = value; }
        }

        private string _pfn = null;
        public string pfn
        {
            get { return _pfn; }
            set { _pfn = value; }
        }

        private string _pnf = null;
        public string pnf
        {
            get { return _pnf; }
            set { _pnf = value; }
        }

        private string _pnl = null;
        public string pnl
        {
            get { return _pnl; }
            set { _pnl = value; }
        }

        private string _jpn = null;
        public string jpn
        {
            get { return _jpn; }
            set { _jpn = value; }
        }

        private string _gen = null;
        public string gen
        {
            get { return _gen; }
            set { _gen = value; }
        }

        /// <summary>
        /// Keeps the assigned byte array reference, not a copy.
        /// </summary>
        private byte[] _photo;
        public byte[] photo
        {
            get { return _photo; }
            set { _photo = value; }
        }
    }
}
