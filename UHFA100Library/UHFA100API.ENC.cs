using System;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using System.Timers;

/// <summary>
//  Assumption that N > M. There should be much far less number of rows in the mapping table: a N-bit field dividable by smaller M-bit field in a real world
/// </summary>
/// 
namespace UHFA100Library
{
    public partial class UHFA100API
    {
        /// <summary>
        /// Default ENC settings, kept until a successful set or get replaces them.
        /// </summary>
        private string _enc_version = "B1";
        private string _enc_brand = "ABC";
        private ENCFieldInformation _enc_field_style = new ENCFieldInformation(1, 12, "001110000000");
        private ENCFieldInformation _enc_field_color = new ENCFieldInformation(14, 3, "000");
        private ENCFieldInformation _enc_field_size = new ENCFieldInformation(18, 2, String.Empty);
        /// <summary>
        /// Sets the ENC(EPC Numerical Conversion) header's version numeber in a query tag.
        /// </summary>
        /// <param name="version">an 8-bit (2 character in hex) value to be set as version number</param>
        /// <returns>success of set command</returns>
        public bool SetENC_version(string version)
        {
            int timeout = 0;
            string response = string.Empty;
            int value = 0;

            // check length
            if (version.Length != 2) return false;
            // check range
            try
            {
                value = int.Parse(version, System.Globalization.NumberStyles.HexNumber);
            }
            catch
            {
                return false;
            }
            last_rx_packet = string.Empty;
            request_send = true;
            response_received = false;

            SendPacketSync(string.Format("<x v {0:X02}", version));

            while (true)
            {
                Thread.Sleep(1);
                if (last_rx_packet.Contains(">E"))
                {
                    response = last_rx_packet;
                    break;
                }
                if (timeout++ > 1500)
                {
                    break;
                }
            }
            request_send = false;
            if (timeout > 1500) return false;
            string body = response.Substring(2).ToUpper().Trim();
            if (body.Equals("00000")) // OK response from A100
            {
                _enc_version = string.Format("{0:X02}", version);
                return true;
            }
            else // something wrong from settig version. cause errno printout by delegate
                return false;
        }

        /// <summary>
        /// Gets the ENC header's version number in a query tag. This is the inverse function of SetENC_version method.
        /// </summary>
        /// <returns>null operation when it has problem communicating with device</returns>
        public string GetENC_version()
        {
            last_rx_packet = string.Empty;
            request_send = true;
            response_received = false;
            int timeout = 0;
            string response = string.Empty;

            SendPacketSync("<y v");

            while (true)
            {
                Thread.Sleep(1);
                if (last_rx_packet.Contains(">E") ||
                    last_rx_packet.Contains("<v"))
                {
                    response = last_rx_packet;
                    break;
                }
                if (timeout++ > 1000) break; // let calling method know it has error (maybe time out due to device disconnection)
            }
            request_send = false;
            if (response.Contains(">E")) return null; // error response

            // OK. received response, then parse out version
            if (response.Contains("<v"))
            {
                string text = response.Substring(3).ToUpper().Trim();
                if (text.Length == 2)
                    _enc_version = text;
                else return null; // protocol error
            }
            else return null; // protocol error

            return _enc_version;
        }

        /// <summary>
        /// Sets the ENC(EPC Numerical Conversion) header's brand information in a query tag
        /// </summary>
        /// <param name="brand">3-character (in 7-bit ascii) value to be set as brand tag</param>
        /// <returns>success of set command</returns>
        public bool SetENC_brand(string brand)
        {
            last_rx_packet = string.Empty;
            request_send = true;
            response_received = false;
            int timeout = 0;
            string response = string.Empty;

            // check length
            string len_brand = "000" ;// default 
            if (brand.Length > 3) len_brand = brand.Substring(0,3);
            else if (brand.Length < 3) len_brand = brand.PadRight(3, '0');
            else len_brand = brand;

            SendPacketSync(string.Format("<x b {0}",len_brand));

            while (true)
            {
                Thread.Sleep(1);
                if (last_rx_packet.Contains(">E"))
                {
                    response = last_rx_packet;
                    break;
                }
                if (timeout++ > 1500)
                {
                    break;
                }
            }
            request_send = false;
            if (timeout > 1500) return false;
            string body = response.Substring(2).ToUpper().Trim();
            if (body.Equals("00000")) // OK response from A100
            {
                _enc_brand = len_brand;
                return true;
            }
            else // something wrong from settig version. cause errno printout by delegate
                return false;
        }

        /// <summary>
        /// Gets the ENC header's brand information in a query tag. This is the inverse function of SetENC_brand method.
        /// </summary>
        /// <returns>null operation when it has problem communicating with device</returns>
        public string GetENC_brand()
        {
            last_rx_packet = string.Empty;
            request_send = true;
            response_received = false;
            int timeout = 0;
            string response = string.Empty;

            SendPacketSync("<y b");

            while (true)
            {
                Thread.Sleep(1);
                if (last_rx_packet.Contains(">E") ||
                    last_rx_packet.Contains("<b"))
                {
                    response = last_rx_packet;
                    break;
                }
                if (timeout++ > 1000) break;
            }
            request_send = false;
            if (response.Contains(">E")) return null; // error response

            if (response.Contains("<b"))
            {
                string text = response.Substring(3).ToUpper().Trim();
                if (text.Length == 3)
                    _enc_brand = text;
                else return null; // protocol error
            }
            else return null; // protocol error

            return _enc_brand;
        }


        /// <summary>
        /// Sets an ENC(EPC Numerical Conversion) style field information. The field will show as a space
        /// between word. There are two representations of a space: a white space and a dash sign "|"
        /// For example, one possible style mask could be { 001110000000 } assigning values to 
        /// digit field [1:12]. 
        /// Assuming UID preamble = { UHFA1 0x9 242 } hex = { 0x5548 4131 39 F2 42 } hex, the entire 
        /// EPC including error-checksum area will look like { UH|A1_9x|242 }, and fields of the UID 
        /// are 
        /// [header:brand:style:color:size:id] = { UH : A1_: 9x: 242 }. 
        /// That is, the first 3 bytes 2-bit each - style, color, size are set to 9x. The other 2 bytes 
        /// - brand, color, size, and id - are set to A1_ and 242, respectively. 
        /// 1024 rows of pre-defined ENC map table are to be referenced by style map index (00-FF) 
        /// set forth by SetENC_map(). That is, 128 different ENC maps are allowed in a single 
        /// A100. Each table row is made of 5-tuple {style map index : HEX : STYLE : GENDER : 
        /// CATEGORY}, and each field of A100 calculate its own checksum in the error-checksum 
        /// field for each preamble of an RFID EPC. An HTTPS based RESTAPI server will be 
        /// available to provide an internet link to 1024 enc mapping table, where each row can be 
        /// searched by HEX as the key. Algorithm for this translation and correlation between the 
        /// MD5 checksum error and its postfix digit of EPC will be set forth in later version of 
        /// A100 SDK. 
        /// The field value can be accessed by style attribute (5-char * 2) of a query tag, that is 
        /// { nnnyydd }, where dd is the exact tag style value { 9x }, nnn is the count for the style 
        /// value, and and yy is the style description { BO }. A100 also displays the style description 
        /// on LCD and provide corresponding icon to A100 LCD 128x64 dot matrix for speedy 
        /// classification of retrieved tags. 
        /// Similarly, other two fields, color and size are set forth by SetENC_style() and 
        /// SetENC_size() respectively. The brand field is set by SetENC_brand() method. Unlike 3 
        /// styles, the height of a brand or id field should be fixed to 3-byte and 1-byte respectively.
        /// </summary>
        /// <param name="offset">a two-digit decimal value to set style attribute's offset in a 96-bit EPC break down</param>
        /// <param name="length">a two-digit decimal value to set style attribute's length in a 96-bit EPC break down</param>
        /// <param name="mask">(12 bit) 
        /// a 16-char bit-string (by "0x30-0x31") set forth by offset and length values above. 
        /// leading wild characters are to be prepended (i.e.,"0"). That is, 001110000000 becomes, "0001110000000000" for a byte aligned masking</param>
        /// <returns>success of set command</returns>
        public bool SetENC_style(int offset, int length, string mask)
        {
            int timeout = 0;
            last_rx_packet = string.Empty;
            request_send = true;
            response_received = false;
            string response = string.Empty;

            string str_mask = "000000000000000000";// default 
            if (mask.Length > length) str_mask = mask.Substring(0,length);
            else if (mask.Length < length) 
                str_mask = mask.PadRight(length, '0');
            else  str_mask = mask;

            SendPacketSync(string.Format("<x s {0:D2} {1:D2} {2}",offset,length,str_mask));

            while (true)
            {
                Thread.Sleep(1);
                if (last_rx_packet.Contains(">E"))
                {
                    response = last_rx_packet;
                    break;
                }
                if (timeout++ > 1500)
                {
                    break;
                }
            }
            request_send = false;
            if (timeout > 1500) return false;
            string body = response.Substring(2).ToUpper().Trim();
            if (body.Equals("00000")) // OK response from A100
            {
                _enc_field_style = new ENCFieldInformation(offset,length,str_mask);
                return true;
            }
            else // something wrong from settig version. cause errno printout by delegate
                return false;
        }

        /// <summary>
        /// Retrieves the ENC(EPC Numerical Conversion) style field information. 
        /// </summary>
        /// <returns>ENCFieldInformation</returns>
        public ENCFieldInformation GetENC_style()
        {
            last_rx_packet = string.Empty;
            request_send = true;
            response_received = false;
            int timeout = 0;
            string response = string.Empty;

            SendPacket("<y s");

            while (true)
            {
                Thread.Sleep(1);
                if (last_rx_packet.Contains(">E") ||
                    last_rx_packet.Contains("<s"))
                {
                    response = last_rx_packet;
                    break;
                }
                if (timeout++ > 1000) break;
            }
            request_send = false;
            if (response.Contains(">E")) return null; // error response

            if (response.Contains("<s"))
            {
                string text = response.Substring(3).ToUpper().Trim();
                string[] items = text.Split(' ');
                if (items.Length != 3) return null;

                // A non-numeric offset or length throws FormatException out of this method.
                int offset = int.Parse(items[0]);
                int length = int.Parse(items[1]);
                string mask = items[2];

                _enc_field_style = new ENCFieldInformation(offset, length, mask);

            }
            else return null; // protocol error

            return _enc_field_style;
        }

        /// <summary>
        /// Sets an ENC(EPC Numerical Conversion) color field information. The field will show as a space
        /// between word. There are two representations of a space: a white space and a dash sign "|"
        /// For example, one possible color mask could be { 000 } assigning values to 
        /// digit field [14:3]. 
        /// Assuming UID preamble = { UHFA1 0x9 242 } hex = { 0x5548 4131 39 F2 42 } hex, the entire 
        /// EPC including error-checksum area will look like { UH|A1_9x|242 }, and fields of the UID 
        /// are 
        /// [header:brand:style:color:size:id] = { UH : A1_: 9x: 242 }. 
        /// That is, the first 3 bytes 2-bit each - style, color, size are set to 9x. The other 2 bytes 
        /// - brand, color, size, and id - are set to A1_ and 242, respectively. 
        /// 1024 rows of pre-defined ENC map table are to be referenced by style map index (00-FF) 
        /// set forth by SetENC_map(). That is, 128 different ENC maps are allowed in a single 
        /// A100. Eact table row is made of 5-tuple {style map index : HEX : STYLE : GENDER : 
        /// CATEGORY}, and each field of A100 calculate its own checksum in the error-checksum 
        /// field for each preamble of an RFID EPC. An HTTPS based RESTAPI server will be 
        /// available to provide an internet link to 1024 enc mapping table, where each row can be 
        /// searched by HEX as the key. Algorithm for this translation and correlation between the 
        /// MD5 checksum error and its postfix digit of EPC will be set forth in later version of 
        /// A100 SDK. 
        /// The field value can be accessed by style attribute (5-char * 2) of a query tag, that is 
        /// { nnnyydd }, where dd is the exact tag style value { 9x }, nnn is the count for the style 
        /// value, and and yy is the style description { BO }. A100 also displays the style description 
        /// on LCD and provide corresponding icon to A100 LCD 128x64 dot matrix for speedy 
        /// classification of retrieved tags. 
        /// Similarly, other two fields, color and size are set forth by SetENC_color() and 
        /// SetENC_size() respectively. The brand field is set by SetENC_brand() method. Unlike 3 
        /// styles, the height of brand or id field should be fixed to 3-byte and 1-byte respectively. 
        /// </summary>
        /// <param name="offset">a two-digit decimal in char value to set color attribute's offset in a 96-bit EPC break down</param>
        /// <param name="length">a two-digit decimal in char value to set color attribute's length in a 96-bit EPC break down</param>
        /// <param name="mask">a 3-char bit-string (by "0x30-0x31") set forth by offset and length values above. 
        /// For example, { 1 1 0 } in length of 3 bits should be passed to mask parameters with leading wild characters. 
        /// That is, 110 becomes {000000000000110} for a byte aligned masking</param>
        /// <returns>success of set command</returns>
        public bool SetENC_color(int offset, int length, string mask)
        {
            int timeout = 0;
            if (mask.Length != 3) return false;
            last_rx_packet = string.Empty;
            request_send = true;
            response_received = false;
            string response = string.Empty;

             SendPacketSync(string.Format("<x c {0:D2} {1:D2} {2}", offset, length, mask));

            while (true)
            {
                Thread.Sleep(1);
                if (last_rx_packet.Contains(">E"))
                {
                    response = last_rx_packet;
                    break;
                }
                if (timeout++ > 1500)
                {
                    break;
                }
            }
            request_send = false;
            if (timeout > 1500) return false;
            string body = response.Substring(2).ToUpper().Trim();
            if (body.Equals("00000")) // OK response from A100
            {
                _enc_field_color = new ENCFieldInformation(offset, length, mask);
                return true;
            }
            else // something wrong from settig version. cause errno printout by delegate
                return false;
        }

        /// <summary>
        /// Retrieves the ENC(EPC Numerical Conversion) color field information. 
        /// </summary>
        /// <returns>ENCFieldInformation</returns>
        public ENCFieldInformation GetENC_color()
        {
            last_rx_packet = string.Empty;
            request_send = true;
            response_received = false;
            int timeout = 0;
            string response = string.Empty;

            SendPacket("<y c");

            while (true)
            {
                Thread.Sleep(1);
                if (last_rx_packet.Contains(">E") ||
                    last_rx_packet.Contains("<c"))
                {
                    response = last_rx_packet;
                    break;
                }
                if (timeout++ > 1000) break;
            }
            request_send = false;
            if (response.Contains(">E")) return null; // error response

            if (response.Contains("<c"))
            {
                string text = response.Substring(3).ToUpper().Trim();
                string[] items = text.Split(' ');
                if (items.Length != 3) return null;

                int offset = int.Parse(items[0]);
                int length = int.Parse(items[1]);
                string mask = items[2];

                _enc_field_color = new ENCFieldInformation(offset, length, mask);
            }
            else return null; // protocol error

            return _enc_field_color;
        }

        /// <summary>
        /// Sets an ENC(EPC Numerical Conversion) size field information. The field will show as a space
        /// between word. There are two representations of a space: a white space and a dash sign "|"
        /// For example, one possible size mask could be { 11 } assigning values to 
        /// digit field [T17:S2]. 
        /// Assuming UID preamble = { UHFA1 0x9 242 } hex = { 0x5548 4131 39 F2 42 } hex, the entire 
        /// EPC including error-checksum area will look like { UH|A1_9x|242 }, and fields of the UID 
        /// are 
        /// [header:brand:style:color:size:id] = { UH : A1_: 9x: 242 }. 
        /// That is, the first 3 bytes 2-bit each - style, color, size are set to 9x. The other 2 bytes 
        /// - brand, color, size, and id - are set to A1_ and 242, respectively. 
        /// 1024 rows of pre-defined ENC map table are to be referenced by style map index (00-FF) 
        /// set forth by SetENC_map(). That is, 128 different ENC maps are allowed in a single 
        /// A100. Each table row is made of 5-tuple {style map index : HEX : STYLE : CATEGORY}, and each field of A100 calculate its own checksum in the error-checksum field for each 
        /// preamble of an RFID EPC. An HTTPS based RESTAPI server will be available to provide 
        /// an internet link to 1024 enc mapping table, where each row can be searched by HEX as 
        /// the key. Algorithm for this translation and correlation between the MD5 checksum error 
        /// and its postfix digit of EPC will be set forth in later version of A100 SDK. 
        /// The field value can be accessed by style attribute (5-char * 2) of a query tag, that is 
        /// { nnnyydd }, where dd is the exact tag style value { 9x }, nnn is the count for the style 
        /// value, and and yy is the style description { BO }. A100 also displays the style description 
        /// on LCD and provide corresponding icon to A100 LCD 128x64 dot matrix for speedy 
        /// classification of retrieved tags. 
        /// Similarly, other two fields, color and size are set forth by SetENC_color() and 
        /// SetENC_size() respectively. The brand field is set by SetENC_brand() method. Unlike 3 
        /// styles, the height of brand or id field should be fixed to 3-byte and 1-byte respectively. 
        /// </summary>
        /// <param name="offset">a two-digit decimal in char value to set size attribute's offset in a 96-bit EPC break down</param>
        /// <param name="length">a two-digit decimal in char value to set size attribute's length in a 96-bit EPC break down</param>
        /// <returns>success of set command</returns>
        public bool SetENC_size(int offset, int length)
        {
            int timeout = 0;
            last_rx_packet = string.Empty;
            request_send = true;
            response_received = false;
            string response = string.Empty;

            SendPacketSync(string.Format("<x z {0:D2} {1:D2}", offset, length));

            while (true)
            {
                Thread.Sleep(1);
                if (last_rx_packet.Contains(">E"))
                {
                    response = last_rx_packet;
                    break;
                }
                if (timeout++ > 1500)
                {
                    break;
                }
            }
            request_send = false;
            if (timeout > 1500) return false;
            string body = response.Substring(2).ToUpper().Trim();
            if (body.Equals("00000")) // OK response from A100
            {
                _enc_field_size = new ENCFieldInformation(offset, length, String.Empty);
                return true;
            }
            else // something wrong from settig version. cause errno printout by delegate
                return false;
        }

        /// <summary>
        /// Retrieves the ENC(EPC Numerical Conversion) size field information. 
        /// </summary>
        /// <returns>ENCFieldInformation</returns>
        public ENCFieldInformation GetENC_size()
        {
            last_rx_packet = string.Empty;
            request_send = true;
            response_received = false;
            int timeout = 0;
            string response = string.Empty;

            SendPacket("<y z");

            while (true)
            {
                Thread.Sleep(1);
                if (last_rx_packet.Contains(">E") ||
                    last_rx_packet.Contains("<z"))
                {
                    response = last_rx_packet;
                    break;
                }
                if (timeout++ > 1000) break;
            }
            request_send = false;
            if (response.Contains(">E")) return null; // error response

            if (response.Contains("<z"))
            {
                string text = response.Substring(3).ToUpper().Trim();
                string[] items = text.Split(' ');
                if (items.Length != 2) return null;

                int offset = int.Parse(items[0]);
                int length = int.Parse(items[1]);

                _enc_field_size = new ENCFieldInformation(offset, length, String.Empty);
            }
            else return null; // protocol error

            return _enc_field_size;
        }

        /// <summary>
        /// ENC(EPC Numerical Conversion) pre-defined database table setter. The index field need not be preinitialized. Multiple lookup's will update the index
        /// according to the style map matched. A100 interanl database will assign index (00- FF) according to what's provoided by this mapping table
        /// You don't need to know what to map for index. A100 SDK sets forth  1024 ENCMapInformation rows which is exactly the same with EPC preamble initialization
        /// </summary>
        /// <param name="index">a style map index(00-FF) of the database</param>
        /// <param name="HEX">a postfix code string for unique EPC preamble</param>
        /// <param name="BCD_value">a string for fields like S,M,L,XL sort of size</param>
        /// <returns></returns>
        public bool SetENC_map(int index, string HEX, string BCD_value)
        {
            int timeout = 0;
            last_rx_packet = string.Empty;
            request_send = true;
            response_received = false;
            string response = string.Empty;

            SendPacketSync(string.Format("<x m {0:D2} {1} {2}", index, HEX, BCD_value));

            while (true)
            {
                Thread.Sleep(1);
                if (last_rx_packet.Contains(">E"))
                {
                    response = last_rx_packet;
                    break;
                }
                if (timeout++ > 1500)
                {
                    break;
                }
            }
            request_send = false;
            if (timeout > 1500) return false;
            string body = response.Substring(2).ToUpper().Trim();
            if (body.Equals("00000")) 
                return true;
            else 
                return false;
        }

        ///<summary>
        /// This operation is a way of passing parameter to device, rather than getting parameter from device. 
        /// Nevertheless, ENC style mapping information in A100 device was named this way. there is no emperical guaranty that this method is robust to any corner test.
        /// </summary>
        /// <param name="index">a style map index(00-FF) of the database</param>
        /// <returns>ENCMapInformation</returns>
        public ENCMapInformation GetENC_map(int index)
        {
            ENCMapInformation enc_map = null;

            last_rx_packet = string.Empty;
            request_send = true;
            response_received = false;
            int timeout = 0;
            string response = string.Empty;

            SendPacket(string.Format("<y m {0:D2}",index));

            while (true)
            {
                Thread.Sleep(1);
                if (last_rx_packet.Contains(">E") ||
                    last_rx_packet.Contains("<m"))
                {
                    response = last_rx_packet;
                    break;
                }
                if (timeout++ > 1000) break;
            }
            request_send = false;
            if (response.Contains(">E")) return null; // error response

            if (response.Contains("<m"))
            {
                string text = response.Substring(3).ToUpper().Trim();
                string[] items = text.Split(' ');
                if (items.Length != 3) return null;

                int style_map_index = int.Parse(items[0]);
                string HEX = items[1];
                string BCD_value = items[2];

                enc_map = new ENCMapInformation(style_map_index, HEX, BCD_value);
            }
            else return null; // protocol error

            return enc_map;
        }
    }
}
