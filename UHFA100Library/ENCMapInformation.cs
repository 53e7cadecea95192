/*
 * Pairs an integer index with a HEX string and a BCD_value string. All three are set once by the
 * constructor and exposed through getters only.
 */
namespace UHFA100Library
{
    public class ENCMapInformation
    {
        private int _index;
 
        public int index
        {
            get
            {
                return _index;
            }
        }

        private string _HEX;

        public string HEX
        {
            get
            {
                return _HEX;
            }
        }

        private string _BCD_value;
        public string BCD_value
        {
            get
            {
                return _BCD_value;
            }
        }

        /// <summary>
        /// The parameters share the property names, so the assignments target the underscored
        /// fields. Nothing is validated.
        /// </summary>
        public ENCMapInformation(int index, string HEX, string BCD_value)
        {
            _index = index;
            _HEX = HEX;
            _BCD_value = BCD_value;
        }
    }
}
