/*
 * Plain data holder for one label field: its text value, whether it is printed and embedded, and a
 * memory location, position and length, all stored without any checks.
 */
namespace ZebraPrinting
{
    public class ElementAttributes
    {
        public ElementAttributes()
        {
        }

        public string memoryLocation
        {
            get { return _memoryLocation; }
            set { _memoryLocation = value; }
        }

        public int memoryPosition
        {
            get { return _memoryPosition; }
            set { _memoryPosition = value; }
        }

        public int memoryLength
        {
            get { return _memoryLength; }
            set { _memoryLength = value; }
        }

        public bool embed
        {
            get { return _embed; }
            set { _embed = value; }
        }

        public bool print
        {
            get { return _print; }
            set { _print = value; }
        }

        public string value
        {
            get { return _value; }
            set { _value = value; }
        }

        /// <summary>
        /// The backing fields start at C# defaults: null strings, zero ints and false flags, so a
        /// new instance has no value and is neither printed nor embedded.
        /// </summary>
        private string _memoryLocation;
        private int _memoryPosition;
        private int _memoryLength;
        private bool _embed;
        private bool _print;
        private string _value;
    }
}
