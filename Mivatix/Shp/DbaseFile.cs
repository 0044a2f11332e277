/*
 * Reads and writes dBase table files holding one attribute row per shape. Load parses the 32-byte
 * header, one 32-byte descriptor per field and a terminator byte, then keeps each fixed-length row
 * as raw bytes. GetRecords later slices one column out of every row and converts it by field type.
 * Save rebuilds the header from Fields and Records, so Fields must be set first, by Load or by
 * Dummy. The RecordHeader and FieldDescriptor structs each parse and produce their own 32-byte
 * blocks.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Globalization;

namespace Mivatix.Shp
{

    /// <summary>
    /// Reads Dbase III files, which are used to hold attribute table data in ShapeData. 
    /// </summary>
    public class DbaseFile
    {
        
        private const int SIZE_HEADER = 32;
        private const int SIZE_FIELDDESCR = 32;

        /// <summary>
        /// Default until Load runs, so RecordCount, LastUpdate and Signature read zeros before
        /// then.
        /// </summary>
        RecordHeader Header;
        public FieldDescriptor[] Fields;        
        /// <summary>
        /// Each row's bytes start with one flag byte before the field data, which is why GetRecords
        /// begins at offset 1.
        /// </summary>
        public List<Record> Records;

        public DbaseFile()
        {            
            Records = new List<Record>();
        }
        public void Load(string file)
        {
            BinaryReader reader = new BinaryReader(File.OpenRead(file));
            byte[] data = new byte[SIZE_HEADER];
            int totalBytesRead = reader.Read(data, 0, SIZE_HEADER);
            
            Header = new RecordHeader();
            Header.Parse(data);
            // The field count is derived from the header length rather than read from the file.
            Fields = new FieldDescriptor[Header.FieldCount];
            for (int i = 0; i < Header.FieldCount; i++)
            {
                totalBytesRead += reader.Read(data, 0, SIZE_FIELDDESCR);
                // Fields is an array of structs, so Parse fills the element in place; the same
                // buffer is reused for each descriptor.
                Fields[i].Parse(data);
            }

            // Consumes the byte after the last descriptor so the stream sits at the first row.
            totalBytesRead += reader.Read(data, 0, 1); // terminator skip
            long remaining = reader.BaseStream.Length - reader.BaseStream.Position;
            // Rejects a negative count, a non-positive row length when rows are declared, or rows
            // that would run past the end of the file; the product is taken as long so a large
            // count times length can't overflow int.
            if (Header.nRecords < 0 ||
                (Header.nRecords > 0 && (Header.nRecordLength <= 0 ||
                 (long)Header.nRecords * Header.nRecordLength > remaining)))
            {
                reader.Close();
                throw new InvalidDataException("Record count or record length in the dBase header does not match the file size.");
            }
            for (int i = 0; i < Header.nRecords; i++)
            {
                Record r;
                // Record is a struct, so assigning RecordData fully initializes r before it is
                // added.
                r.RecordData = new byte[Header.nRecordLength];
                totalBytesRead += reader.Read(r.RecordData, 0, Header.nRecordLength);
                Records.Add(r);
            }
            reader.Close();

        }

        /// <summary>
        /// The file written is path/filename.dbf, replacing any existing file of that name.
        /// </summary>
        public void Save(string path, string filename)
        {
            int nFields = Fields.Length;
            int nRecords = 0;
            if (Records != null) nRecords = Records.Count;
            RecordHeader hdr;
            hdr.signature = 3;
            hdr.lastUpdate = DateTime.Now;
            hdr.nRecords = nRecords;
            // 32 header bytes, 32 per field and one terminator: three fields give 129.
            hdr.nHeaderLength = (short)(SIZE_HEADER + nFields * SIZE_FIELDDESCR + 1);
            // Starts at 1 for the flag byte that precedes each row's field data.
            hdr.nRecordLength = 1;
            for (int i = 0; i < nFields; i++)
            {
                hdr.nRecordLength += Fields[i].FieldLength;
            }

            string filepath = Path.Combine(path, string.Format("{0}.dbf",filename));

            BinaryWriter writer = new BinaryWriter(File.Open(filepath, FileMode.Create));
            writer.Write(hdr.Write());

            for (int i = 0; i < nFields; i++)
            {
                writer.Write(Fields[i].Write());
            }
            // Terminator byte that Load skips after the descriptors.
            writer.Write((byte)0x0D);
            for (int i = 0; i < nRecords; i++)
            {
                Record r = Records[i];
                writer.Write(r.RecordData);
            }
            writer.Flush();
            writer.Close();

        }

        /// <summary>
        /// Sets up a one-field table with a single row so Save has something to write without a
        /// Load; the header stays default, so RecordCount remains 0.
        /// </summary>
        public void Dummy()
        {
            Record r;
            Fields = new FieldDescriptor[1];
            Fields[0] = new FieldDescriptor("FID", "N", 4, 0);
            // Five bytes: one flag byte plus the four bytes of the FID field.
            r.RecordData = new byte[5] { 0x20, 0X30, 0X20, 0X20, 0X20 };
            Records.Add(r);  
        }

        /// <summary>
        /// Describes the format from the header's first byte; codes not listed give "unknown". Load
        /// doesn't check this byte.
        /// </summary>
        public string Signature
        {
            get
            {
                switch (Header.signature)
                {
                    case 0x02:
                        return "FoxBase";
                    case 0x03:
                        return "FoxBASE+/Dbase III plus, no memo";
                    case 0x04:
                        return "dBASE IV w/o memo file";
                    case 0x05:
                        return "dBASE V w/o memo file";
                    case 0x30:
                        return "Visual FoxPro";
                    case 0x31:
                        return "Visual FoxPro, autoincrement enabled";
                    case 0x32:
                        return "Visual FoxPro with field type Varchar or Varbinary";
                    case 0x43:
                        return "dBASE IV SQL table files, no memo";
                    case 0x63:
                        return "dBASE IV SQL system files, no memo";
                    case 0x7b:
                        return "dBASE IV with memo";
                    case 0x83:
                        return "dBASE III+ with memo file";
                    case 0x8B:
                        return "dBASE IV w. memo";
                    case 0x8E:
                        return "dBASE IV w. SQL table";
                    case 0xb3:
                        return ".dbv and .dbt memo (Flagship)";
                    case 0xcb:
                        return "dBASE IV SQL table files, with memo";
                    case 0xe5:
                        return "HiPer-Six format with SMT memo file";
                    case 0xf5:
                        return "FoxPro 2.x (or earlier) with memo";
                    case 0xfb:
                        return "FoxBase";


                }
                return "unknown";
            }
        }

        public struct RecordHeader
        {

            public byte signature; //(1)
            public DateTime lastUpdate; //(3)
            public int nRecords; //(4) 
            public short nHeaderLength; //(2) 
            public short nRecordLength;//(2) 
            
            /// <summary>
            /// Expects at least 12 bytes; the date is stored as year since 1900, month and day in
            /// bytes 1 to 3.
            /// </summary>
            public void Parse(byte[] data)
            {
                signature = data[0];                                
                // Month and day are clamped to 1-12 and 1-31 so out-of-range bytes, such as a zero
                // day, still build a date.
                int month =data[2];
                month = Math.Max(1,month);
                month = Math.Min(12, month);
                int day = data[3];
                day = Math.Max(1, day);
                day = Math.Min(31, day);
                lastUpdate = new DateTime(1900 + data[1], month, day);
                nRecords = BitConverter.ToInt32(data, 4);
                nHeaderLength = BitConverter.ToInt16(data, 8);
                nRecordLength = BitConverter.ToInt16(data, 10);
            }
            /// <summary>
            /// Inverse of Parse; bytes 12 to 31 stay zero.
            /// </summary>
            public byte[] Write()
            {
                byte[] data = new byte[32];
                data[0] = signature;
                data[1]= (byte)(lastUpdate.Year - 1900);
                data[2]= (byte)(lastUpdate.Month);
                data[3]= (byte)(lastUpdate.Day);
                Array.Copy(BitConverter.GetBytes(nRecords), 0, data, 4, 4);
                Array.Copy(BitConverter.GetBytes(nHeaderLength), 0, data, 8, 2);
                Array.Copy(BitConverter.GetBytes(nRecordLength), 0, data, 10, 2);
                return data;
            }
            public int FieldCount
            {
                get
                {
                    // Removes the terminator byte and the 32-byte header block: a length of 129
                    // gives 128 / 32 = 4, minus 1 = 3 fields. With a default header (length 0), (0
                    // - 1) / 32 truncates to 0 and the result is -1.
                    int numFields = (nHeaderLength - 1) / SIZE_FIELDDESCR;
                    numFields--;
                    return numFields;
                }
            }
        }

        public struct FieldDescriptor
        {
            public FieldDescriptor(string name, string type, byte length, byte decimals)
            {
                FieldName = name;
                FieldType = type;
                FieldLength = length;
                DecimalCount = decimals;
            }
            public string FieldName; //(11)
            public string FieldType; //(1)
            public byte FieldLength; //(1)
            public byte DecimalCount; //(1)

            public void Parse(byte[] data)
            {
                int i = 0;
                bool done;
                do
                {
                    // read until a null is encountered or 11 bytes have
                    // been read.
                    i++;
                    // i starts at 1 so the name always keeps its first byte; the loop stops at the
                    // first null, at byte 11 or near the buffer's end, and i becomes the name
                    // length.
                    done = i >= 11 || i >= data.Length - 1 || data[i] == 0;

                }
                while (!done);
                ASCIIEncoding enc = new ASCIIEncoding();
                FieldName = enc.GetString(data, 0, i); //(11)
                // Type sits at byte 11, length at 16 and decimal count at 17 of the descriptor.
                FieldType = enc.GetString(data, 11, 1); //(1)
                FieldLength = data[16]; // (1)
                DecimalCount = data[17];// (1)
            }

            public byte[] Write() //32 bytes
            {
                byte[] data = new byte[32];
                ASCIIEncoding enc = new ASCIIEncoding();
                string name = FieldName;
                if (name.Length > 10)
                    name = FieldName.Substring(0, 10);
                // Names longer than 10 characters are cut and shorter ones padded with nulls; byte
                // 10 stays zero, so the name is always null-terminated.
                name = name.PadRight(10,'\0');
                Array.Copy(enc.GetBytes(name),0,data,0,10);
                // Only the first encoded byte of FieldType is copied, so the type needs at least
                // one character.
                Array.Copy(enc.GetBytes(FieldType), 0, data, 11, 1);
                
                data[16] = FieldLength;
                data[17] = DecimalCount;

                return data;
            }
        }

        public virtual Record this[int index]
        {
            get { return Records[index]; }
        }
        /// <summary>
        /// Comes from the loaded header, not from Records.Count.
        /// </summary>
        public int RecordCount
        {
            get { return this.Header.nRecords; }
        }
        public int FieldCount
        {
            // Falls back to Fields.Length when no header has been loaded, as after Dummy, where
            // Header.FieldCount works out to -1.
            get { return ((Header.FieldCount == -1) ? Fields.Length : Header.FieldCount); }
        }
        public DateTime LastUpdate
        {
            get { return this.Header.lastUpdate; }
        }

        public struct Record
        {
            public byte[] RecordData;
        }


        /// <summary>
        /// Returns one value per row for the chosen column: trimmed strings for C fields, numbers
        /// for F and N fields, and null for any other type.
        /// </summary>
        public object[] GetRecords(int FieldIndex)
        {
            object[] result = new object[this.RecordCount];


            ASCIIEncoding enc = new ASCIIEncoding();
            int fieldLength = this.Fields[FieldIndex].FieldLength;
            // Column start is 1 plus the lengths of the preceding fields: with lengths 10 and 4,
            // field 1 starts at byte 11.
            int byteIndex = 1;
            for (int i = 0; i < FieldIndex; i++)
            {
                byteIndex = byteIndex + this.Fields[i].FieldLength;

            }
            for (int i = 0; i < this.RecordCount; i++)
            {
                Record r = Records[i];

                string val = enc.GetString(r.RecordData, byteIndex, fieldLength).Trim();
                switch (Fields[FieldIndex].FieldType)
                {
                    case "C":
                        result[i] = val.Trim();
                        break;
                    case "F":
                    case "N":
                        // Blank numeric cells read as 0.
                        if (string.IsNullOrEmpty(val))
                            val = "0";
                       
                        try
                        {
                            // Fields with decimals parse as float with invariant culture; others
                            // parse as Int64 and are narrowed to int when they fit, else kept as
                            // long.
                            if (Fields[FieldIndex].DecimalCount > 0)
                                result[i] = Convert.ToSingle(val, CultureInfo.InvariantCulture);
                            else
                            {
                                long whole = Convert.ToInt64(val);
                                result[i] = (whole >= int.MinValue && whole <= int.MaxValue) ? (object)(int)whole : whole;
                            }
                        }
                        catch (Exception)
                        {
                            // Text that doesn't parse becomes int 0.
                            result[i] = 0;
                        }
                        break;

                }

            }


            return result;
        }


    }
}
