/*
 * Holds one partition's settings as plain properties; the constructor takes a zero-based index and
 * derives the 1-based partition number, so index 0 becomes partition 1, unchecked.
 */
namespace libObjects
{
    public class Partition
    {
        public string _def { get; set; } = "";
        public int _indexPart { get; set; }
        public int _nummPart { get; set; }
        public bool _isChecked { get; set; }
        public int _nummObject { get; set; }
        public int _idObject { get; set; }
        public int _kodPart { get; set; }
        public int _modeRemotePart { get; set; }
        public bool _isDel { get; set; }

        public Partition(int index)
        {
            this._indexPart = index;
            this._isChecked = false;
            this._nummPart = index + 1;
        }
    }
}
