/*
 * Holds an offset, a length and a mask string. All three are set once in the constructor and have
 * only getters, so an instance cannot change after it is created.
 */
namespace UHFA100Library
{
    public class ENCFieldInformation
    {
        private int _offset;
        public int offset
        {
            get
            {
                return _offset;
            }
        }

        private int _length;
        public int length
        {
            get
            {
                return _length;
            }
        }

        private string _mask;
        public string mask
        {
            get
            {
                return _mask;
            }
        }

        /// <summary>
        /// Stores the arguments as given, with no range or null checks.
        /// </summary>
        public ENCFieldInformation(int styleOffset, int styleLength, string styleMask)
        {
            _offset = styleOffset;
            _length = styleLength;
            _mask = styleMask;
        }
    }
}
