using System;

namespace Mivatix.Shp
{
    /// <summary>
    /// Represents a record in a shapefile.
    /// </summary>
    public struct Record
    {
        /// <summary>
        /// The number of the record in the file.
        /// </summary>
        public int RecordNumber;

        /// <summary>
        /// The length of the content of this record in 16-bit words.
        /// </summary>
        public int ContentLength;

        /// <summary>
        /// The record body.
        /// </summary>
        public byte[] Content;

        /// <summary>
        /// Loads a header from an array.
        /// </summary>
        /// <param name="header">Array of 8 bytes representing a header.</param>
        public void Read(byte[] header)
        {
            if (header.Length != 8) return;

            // Record header fields are big-endian, so each half is reversed in place before
            // conversion; this mutates the caller's buffer.
            Array.Reverse(header, 0, 4);
            RecordNumber = BitConverter.ToInt32(header, 0);
            Array.Reverse(header, 4, 4);
            ContentLength = BitConverter.ToInt32(header, 4);
        }
        public byte[] Write()
        {
            // ContentLength counts 16-bit words, so bytes are twice that plus the 8-byte header.
            int size = 8 + ContentLength * 2;
            byte[] arr = new byte[size];
            Array.Copy(BitConverter.GetBytes(RecordNumber), 0, arr, 0, 4);
            Array.Reverse(arr, 0, 4);
            Array.Copy(BitConverter.GetBytes(ContentLength), 0, arr, 4, 4);
            Array.Reverse(arr, 4, 4);
            // Content must hold at least ContentLength * 2 bytes or the copy throws.
            Array.Copy(Content, 0, arr, 8, ContentLength * 2);
            return arr;
        }
    }
}
