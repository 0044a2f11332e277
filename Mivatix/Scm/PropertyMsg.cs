/*
 * Encodes and decodes a variable-length frame under message id Property that carries one typed
 * value, identified by a property id. Write uses a first switch to pick the value size from Type
 * and sizes the buffer from it. It then writes the header, property id, type and size, and
 * converts Value in a second switch, so both switches must agree on sizes. Read starts from the
 * frame's length byte and rebuilds Id, Type and Value, boxing Value as the CLR type that matches
 * Type.
 */
namespace Mivatix.Scm
{
    public struct PropertyMsg
    {
        /// <summary>
        /// Bytes between the length byte and the value: 2 for the property id, 1 for the type, 1
        /// for the value length.
        /// </summary>
        private const byte DATA_OVERHEAD = 4;
        /// <summary>
        /// Strings longer than 25 characters are cut to their first 25 before sizing and encoding.
        /// </summary>
        private const byte MAX_STRING_LENGTH = 25;
        public object Value;
        public ScmPropertyIds Id;
        public ScmPropertyType Type;
        /// <summary>
        /// Turns the structure into a byte stream in a big endian format. Limited to MAX_STRING_LENGTH ASCII string
        /// </summary>
        /// <returns></returns>
        public byte[] Write()
        {
            byte valueLength;
            int index = 0;
            // Float shares size 4 with the 32-bit integers; Double is the only 8-byte case.
            switch (this.Type)
            {
                case ScmPropertyType.UnsignedByte:
                case ScmPropertyType.SignedByte:
                    valueLength = 1;
                    break;
                case ScmPropertyType.UnsignedShort:
                case ScmPropertyType.SignedShort:
                    valueLength = 2;
                    break;
                case ScmPropertyType.UnsignedInteger:
                case ScmPropertyType.SignedInteger:
                case ScmPropertyType.Float:
                    valueLength = 4;
                    break;
                case ScmPropertyType.Double:
                    valueLength = 8;
                    break;
                case ScmPropertyType.String:
                    // Value must be a non-null string here. ASCII gives one byte per character, so
                    // the character count equals the byte count.
                    string messageValueTemp = (string)this.Value;
                    if (messageValueTemp.Length > MAX_STRING_LENGTH)
                    {
                        messageValueTemp = messageValueTemp.Substring(0, MAX_STRING_LENGTH);
                    }
                    valueLength = (byte)messageValueTemp.Length;
                    break;
                default:
                    // Undefined, or any value outside the enum, yields null and no frame.
                    return null;
            }
            // 5 header bytes + 4 data overhead + the value + 1 trailing byte: a Float gives 14
            // bytes, the string "ABC" gives 13.
            var buffer = new byte[10 + valueLength];

            var bytes = System.BitConverter.GetBytes(Constants.MSG_SYNC);
            System.Array.Reverse(bytes);   //Message Sync
            System.Array.Copy(bytes, 0, buffer, index, 2);
            index += 2;
            bytes = System.BitConverter.GetBytes((short)ScmMessageIds.Property);  //message Id
            System.Array.Reverse(bytes);
            System.Array.Copy(bytes, 0, buffer, index, 2);
            index += 2;
            // Counts only the property id, type, size and value: 8 for a Float, 7 for "ABC".
            buffer[index++] = (byte)(DATA_OVERHEAD + valueLength);    //Data Length
            bytes = System.BitConverter.GetBytes((short)Id); //convert ID to bytes
            System.Array.Reverse(bytes);    //Flip for message order
            System.Array.Copy(bytes, 0, buffer, index, 2);  //Write to array to be sent
            index += 2;
            buffer[index++] = (byte)Type;   //Property Type
            buffer[index++] = valueLength;    //Property Value length
            switch (this.Type)
            {
                case ScmPropertyType.UnsignedByte:
                case ScmPropertyType.SignedByte:
                    // Unboxing needs the exact boxed type. A SignedByte Value must be an sbyte, so
                    // -1 is written as 0xFF; an UnsignedByte Value must be a byte.
                    bytes = new byte[] { this.Type == ScmPropertyType.SignedByte ? (byte)(sbyte)Value : (byte)Value };
                    break;
                case ScmPropertyType.SignedShort:
                    bytes = System.BitConverter.GetBytes((short)Value);
                    break;
                case ScmPropertyType.UnsignedShort:
                    bytes = System.BitConverter.GetBytes((ushort)Value);
                    break;
                case ScmPropertyType.SignedInteger:
                    bytes = System.BitConverter.GetBytes((int)Value);
                    break;
                case ScmPropertyType.UnsignedInteger:
                    bytes = System.BitConverter.GetBytes((uint)Value);
                    break;
                case ScmPropertyType.Float:
                    bytes = System.BitConverter.GetBytes((float)Value);
                    break;
                case ScmPropertyType.Double:
                    bytes = System.BitConverter.GetBytes((double)Value);
                    break;
                case ScmPropertyType.String:
                    string valueTemp = (string)Value;
                    if (valueTemp.Length > MAX_STRING_LENGTH)
                    {
                        valueTemp = valueTemp.Substring(0, MAX_STRING_LENGTH);
                    }
                    // Encoding.ASCII writes characters outside ASCII as '?', keeping one byte per
                    // character.
                    bytes = System.Text.Encoding.ASCII.GetBytes(valueTemp);
                    break;
            }
            // Reversed to big-endian; string characters keep their order, as Read takes them.
            if (this.Type != ScmPropertyType.String) System.Array.Reverse(bytes);
            // For single bytes the reversal changes nothing. Copying valueLength bytes fits
            // exactly because each case yields that many bytes.
            System.Array.Copy(bytes, 0, buffer, index, valueLength);
            return buffer;
        }

        /// <summary>
        /// Read the message from the buffer, and store it into the corresponding
        /// element in results
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="index"></param>
        public void Read(ref byte[] buffer, int index)
        {
            // This starts one byte earlier than the fixed-size messages, at index + 4 (the length
            // byte), then walks the id, type, size and value.
            int i = index + Constants.MSG_OVERHEAD - 2;
            byte dataLength = buffer[i];
            i++;
            System.Array.Reverse(buffer, i, 2);
            // The id is read unsigned and then narrowed to short, so bytes 00 64 give property
            // 100.
            this.Id = (ScmPropertyIds)(short)System.BitConverter.ToUInt16(buffer, i);
            i += 2;
            this.Type = (ScmPropertyType)buffer[i];
            i++;
            byte valueLength = buffer[i];
            i++;
            switch (this.Type)
            {
                case ScmPropertyType.UnsignedByte:
                    this.Value = buffer[i];
                    break;
                case ScmPropertyType.UnsignedShort:
                    // Numeric values are reversed in place in the caller's buffer before
                    // conversion.
                    System.Array.Reverse(buffer, i, 2);
                    this.Value = System.BitConverter.ToUInt16(buffer, i);
                    break;
                case ScmPropertyType.UnsignedInteger:
                    System.Array.Reverse(buffer, i, 4);
                    this.Value = System.BitConverter.ToUInt32(buffer, i);
                    break;
                case ScmPropertyType.SignedByte:
                    // Reinterprets the stored byte, so 0xFF comes back as -1, matching Write.
                    this.Value = (sbyte)buffer[i];
                    break;
                case ScmPropertyType.SignedShort:
                    System.Array.Reverse(buffer, i, 2);
                    this.Value = System.BitConverter.ToInt16(buffer, i);
                    break;
                case ScmPropertyType.SignedInteger:
                    System.Array.Reverse(buffer, i, 4);
                    this.Value = System.BitConverter.ToInt32(buffer, i);
                    break;
                case ScmPropertyType.Float:
                    System.Array.Reverse(buffer, i, 4);
                    this.Value = System.BitConverter.ToSingle(buffer, i);
                    break;
                case ScmPropertyType.Double:
                    System.Array.Reverse(buffer, i, 8);
                    this.Value = System.BitConverter.ToDouble(buffer, i);
                    break;
                case ScmPropertyType.String:
                    // Takes the string's length from the frame's size byte, not from the data
                    // length.
                    this.Value = System.Text.Encoding.ASCII.GetString(buffer, i, (int)valueLength);
                    break;
                // An Undefined or unknown type byte leaves Value null, while Id and Type are still
                // set.
                default:
                    this.Value = null;
                    break;
            }
        }
    }
}
