using System;
using System.Text;
using System.IO;

namespace Mivatix.Shp
{
    /// <summary>
    /// Index files are supplementary to shape files and header files, used
    /// to stage and filter reading a shape file. 
    /// </summary>
    public class IndexFile
    {
        // This file contains the same general structure as the header file, 
        // but here we just have an array of Index records.


        //************************************
        // Index File Contents
        //************************************
    
        //Position 	Field 	    Value 	Type 	Order
        //Byte 0 	File Code 	9994 	Integer 	Big
        //Byte 4 	Unused 	    0 	    Integer 	Big
        //Byte 8 	Unused 	    0 	    Integer 	Big
        //Byte 12 	Unused 	    0 	    Integer 	Big
        //Byte 16 	Unused 	    0 	    Integer 	Big
        //Byte 20 	Unused 	    0 	    Integer 	Big
        //Byte 24 	File Length 	File Length 	Integer 	Big
        //Byte 28 	Version 	1000 	Integer 	Little
        //Byte 32 	Shape Type 	Shape Type 	Integer 	Little
        //Byte 36 	Bounding Box 	Xmin 	Double 	Little
        //Byte 44 	Bounding Box 	Ymin 	Double 	Little
        //Byte 52 	Bounding Box 	Xmax 	Double 	Little
        //Byte 60 	Bounding Box 	Ymax 	Double 	Little
        //Byte 68 	Bounding Box 	Zmin 	Double 	Little
        //Byte 76 	Bounding Box 	Zmax 	Double 	Little
        //Byte 84 	Bounding Box 	Mmin 	Double 	Little
        //Byte 92 	Bounding Box 	Mmax 	Double 	Little
        //The Remainder of the Main File 	Records 	... 	... 	...            

        public struct Record
        {
            //Byte Position Field Value Type Number Order
            //Byte 0 Offset Offset Integer 1 Big
            //Byte 4 Content Length Content Length Integer 1 Big
            public int Offset;
            public int ContentLength;
            /// <summary>
            /// Reverses the caller's buffer in place, so the same bytes cannot be parsed twice.
            /// </summary>
            public void Parse(byte[] recordData)
            {
                // data is in Big Endian byte order. 
                Array.Reverse(recordData, 0, 4);     
                Offset = BitConverter.ToInt32(recordData, 0);
                Array.Reverse(recordData, 4, 4);
                ContentLength = BitConverter.ToInt32(recordData, 4);

            }
            public byte[] Write() //(8  bytes)
            {
                byte[] recordData = new byte[8];
                Array.Copy(BitConverter.GetBytes(Offset), 0, recordData, 0, 4);
                Array.Reverse(recordData, 0, 4);
                Array.Copy(BitConverter.GetBytes(ContentLength), 0, recordData, 4, 4);
                Array.Reverse(recordData, 4, 4);
                return recordData;
            }
        }

        private const int SIZE_HEADER = 100;
        private const int SIZE_RECORD = 8;

        public Header FileHeader;
        public Record[] FileRecords;
     

        /// <summary>
        /// Parses the .shx index file
        /// </summary>
        public void Load(string file)
        {
            int totalBytesRead=0;

            BinaryReader reader = new BinaryReader(File.OpenRead(file));
            byte[] data = new byte[SIZE_HEADER];
            int bytesRead = reader.Read(data, 0, SIZE_HEADER);
               
                FileHeader = new Header();
            FileHeader.Parse(data);
            totalBytesRead += bytesRead;

            // The file length is in 16-bit words; example: a length of 74 words is 148 bytes,
            // giving (148 - 100) / 8 = 6 records.
            long declaredRecords = ((long)FileHeader.FileLength * 2 - SIZE_HEADER) / SIZE_RECORD;
            long availableRecords = (reader.BaseStream.Length - reader.BaseStream.Position) / SIZE_RECORD;
            // Rejects a declared count that is negative or larger than the remaining bytes can
            // hold, before the record array is allocated.
            if (declaredRecords < 0 || declaredRecords > availableRecords)
            {
                reader.Close();
                throw new InvalidDataException("File length in the index header does not match the file size.");
            }
            int numRecords = (int)declaredRecords;
            FileRecords = new Record[numRecords];

            // One reused 8-byte buffer; Parse reverses it in place, but every read overwrites all
            // eight bytes first.
            data = new byte[8];
            for (int i = 0; i < numRecords; i++)
            {
                bytesRead = reader.Read(data, 0, SIZE_RECORD);
                FileRecords[i].Parse(data);
                totalBytesRead += bytesRead;
            }
            reader.Close();
        }
      


    }
}
