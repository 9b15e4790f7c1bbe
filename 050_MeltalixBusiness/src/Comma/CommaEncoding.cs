/*
 * Converts text to one byte per character and back through two hand-written switch tables rather
 * than a code page. Both GetBytes overloads send each char through Convert1, and GetString and
 * GetChars send each byte through Convert2. Every char yields exactly one byte and every byte one
 * char, so the count methods just return the input count and buffers sized from them fit exactly.
 * The class keeps no state between calls.
 */
namespace Meltalix.Business.Comma {
    using System;
    using System.Text;
    using System.Collections.Generic;

    public class CommaEncoding : System.Text.Encoding {
        
        /// <summary>
        /// The listed code points map to bytes from 134 to 167, and Convert2 maps each of those
        /// bytes back to the same code point, so these characters round-trip.
        /// </summary>
        private byte Convert1(char c) {
            switch (((int)(c))) {
                case 211:
                    return ((byte)(163));
                case 243:
                    return ((byte)(162));
                case 260:
                    return ((byte)(143));
                case 261:
                    return ((byte)(134));
                case 262:
                    return ((byte)(149));
                case 263:
                    return ((byte)(141));
                case 280:
                    return ((byte)(144));
                case 281:
                    return ((byte)(145));
                case 321:
                    return ((byte)(156));
                case 322:
                    return ((byte)(146));
                case 323:
                    return ((byte)(165));
                case 324:
                    return ((byte)(164));
                case 346:
                    return ((byte)(152));
                case 347:
                    return ((byte)(158));
                case 377:
                    return ((byte)(160));
                case 378:
                    return ((byte)(166));
                case 379:
                    return ((byte)(161));
                case 380:
                    return ((byte)(167));
            }
            // Unlisted chars are cast directly, which in the default unchecked context keeps only
            // the low eight bits: 'A' (65) gives 65, but an unlisted char 300 gives 44.
            return ((byte)(c));
        }
        
        /// <summary>
        /// Bytes below 128 pass through as the same char, listed bytes from 128 to 167 get a fixed
        /// char, and everything else becomes '?'.
        /// </summary>
        private char Convert2(byte b) {
            if ((b < 128)) {
                return ((char)(b));
            }
            switch (b) {
                case 128:
                    return '\u00C7';
                case 129:
                    return '\u00FC';
                case 130:
                    return '\u00E9';
                case 131:
                    return '\u00E2';
                case 132:
                    return '\u00E4';
                case 133:
                    return '\u00E0';
                case 134:
                    return '\u0105';
                case 135:
                    return '\u00E7';
                case 136:
                    return '\u00EA';
                case 137:
                    return '\u00EB';
                case 138:
                    return '\u00E8';
                case 139:
                    return '\u00EF';
                case 140:
                    return '\u00EE';
                case 141:
                    return '\u0107';
                case 142:
                    return '\u00C4';
                case 143:
                    return '\u0104';
                case 144:
                    return '\u0118';
                case 145:
                    return '\u0119';
                case 146:
                    return '\u0142';
                case 147:
                    return '\u00F4';
                case 148:
                    return '\u00F6';
                case 149:
                    return '\u0106';
                case 150:
                    return '\u00FB';
                case 151:
                    return '\u00F9';
                case 152:
                    return '\u015A';
                case 153:
                    return '\u00D6';
                case 154:
                    return '\u00DC';
                case 156:
                    return '\u0141';
                case 158:
                    return '\u015B';
                case 160:
                    return '\u0179';
                case 161:
                    return '\u017B';
                case 162:
                    return '\u00F3';
                case 163:
                    return '\u00D3';
                case 164:
                    return '\u0144';
                case 165:
                    return '\u0143';
                case 166:
                    return '\u017A';
                case 167:
                    return '\u017C';
                // Bytes 155, 157, 159 and 168 to 255 land here, so an unlisted char that Convert1
                // cast to one of these values comes back as '?'; char 200 encodes to byte 200 and
                // decodes to '?'.
                default:
                    return '?';
            }
        }
        
        /// <summary>
        /// Builds the result one char at a time, so the array length equals text.Length; an empty
        /// text gives an empty array and a null text throws NullReferenceException when Length is
        /// read.
        /// </summary>
        public override byte[] GetBytes(string text) {
            List<byte> result = new List<byte>();
            for (int i = 0; (i < text.Length); i += 1) {
                char c = text[i];
                result.Add(Convert1(c));
            }
            return result.ToArray();
        }
        
        /// <summary>
        /// Decoding stops at the first zero byte inside the range, so the result can be shorter
        /// than count.
        /// </summary>
        public override string GetString(byte[] bytes, int index, int count) {
            if ((bytes == null)) {
                throw new System.NullReferenceException();
            }
            // The range check does not test count for a negative value. A negative count makes the
            // loop run zero times.
            if (((index < 0) 
                        || ((index + count) 
                        > bytes.Length))) {
                throw new System.IndexOutOfRangeException();
            }
            StringBuilder result = new StringBuilder();
            // The range test comes before the zero test, so bytes[i] is never read past index +
            // count; with index 2 and count 3 over {65,66,67,0,68}, only 67 is read before the
            // zero at index 3 stops the loop, giving "C".
            for (int i = index; ((i < (index + count)) 
                        && (bytes[i] != 0)); i += 1) {
                result.Append(Convert2(bytes[i]));
            }
            return result.ToString();
        }
        
        /// <summary>
        /// Returns count without reading chars, since Convert1 always emits one byte per char;
        /// chars and index are not checked here.
        /// </summary>
        public override int GetByteCount(char[] chars, int index, int count) {
            return count;
        }
        
        /// <summary>
        /// Writes charCount bytes starting at bytes[byteIndex] and returns charCount. Both ranges are checked
        /// before any byte is written.
        /// </summary>
        public override int GetBytes(char[] chars, int charIndex, int charCount, byte[] bytes, int byteIndex) {
            if (((bytes == null) 
                        || (chars == null))) {
                throw new System.NullReferenceException();
            }
            if (((charIndex < 0) 
                        || ((charIndex + charCount) 
                        > chars.Length))) {
                throw new System.IndexOutOfRangeException();
            }
            if (((byteIndex < 0) 
                        || ((byteIndex + charCount) 
                        > bytes.Length))) {
                throw new System.IndexOutOfRangeException();
            }
            // Each char is converted on its own, so unlike GetString nothing stops at a zero: a
            // '\0' char writes byte 0.
            for (int i = 0; (i < charCount); i += 1) {
                bytes[(byteIndex + i)] = Convert1(chars[(charIndex + i)]);
            }
            return charCount;
        }
        
        /// <summary>
        /// One char per byte, as GetChars writes; this count does not reflect the early stop
        /// GetString makes at a zero byte.
        /// </summary>
        public override int GetCharCount(byte[] bytes, int index, int count) {
            return count;
        }
        
        public override int GetChars(byte[] bytes, int byteIndex, int byteCount, char[] chars, int charIndex) {
            if (((bytes == null) 
                        || (chars == null))) {
                throw new System.NullReferenceException();
            }
            if (((byteIndex < 0) 
                        || ((byteIndex + byteCount) 
                        > bytes.Length))) {
                throw new System.IndexOutOfRangeException();
            }
            if (((charIndex < 0) 
                        || ((charIndex + byteCount) 
                        > chars.Length))) {
                throw new System.IndexOutOfRangeException();
            }
            // Zero bytes decode to '\0' and do not end the loop, so for {65,0,66} this writes
            // three chars while GetString returns "A".
            for (int i = 0; (i < byteCount); i += 1) {
                chars[(charIndex + i)] = Convert2(bytes[(byteIndex + i)]);
            }
            return byteCount;
        }
        
        /// <summary>
        /// Exact rather than an upper bound, because no char needs more than one byte: 10 chars
        /// need 10 bytes.
        /// </summary>
        public override int GetMaxByteCount(int charCount) {
            return charCount;
        }
        
        /// <summary>
        /// Each byte gives one char here; GetString may return fewer because of its zero-byte stop.
        /// </summary>
        public override int GetMaxCharCount(int byteCount) {
            return byteCount;
        }
    }
}
