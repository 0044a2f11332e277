using System;
using System.Text;

namespace Mivatix.Shp
{
    /// <summary>
    /// Shapefile headers can be read in separately from the shape file
    /// contents. Once read in, they can be used to filter what shape data
    /// is to be read.
    /// </summary>
    public class Header
    {
        //Byte Position Field Value Type Order
        //x0 File Code 9994 Integer32 Big
        //x4 Unused 0 Integer32 Big
        //x8 Unused 0 Integer32 Big
        //x12 Unused 0 Integer32 Big
        //x16 Unused 0 Integer32 Big
        //x20 Unused 0 Integer32 Big
        //x24 File Length File Length Integer32 Big
        //x28 Version 1000 Integer32 Little
        //x32 Shape Type Shape Type Integer32 Little
        //x36 Bounding Box Xmin Double Little
        //x44 Bounding Box Ymin Double Little
        //x52 Bounding Box Xmax Double Little
        //x60 Bounding Box Ymax Double Little
        //x68 Bounding Box Zmin Double Little
        //x76 Bounding Box Zmax Double Little 
        //x84 Bounding Box Mmin Double Little
        //x92 Bounding Box Mmax Double Little

        public int FileCode;
        public int FileLength;
        public int Version;
        public ShapeType Type;
        public double Xmin;
        public double Xmax;
        public double Ymin;
        public double Ymax;
        public double Zmin;
        public double Zmax;
        public double Mmin;
        public double Mmax;

        public Header()
        {
            FileCode = 9994;
            Version = 1000;
        }
        public void Parse(byte[] data)
        {


            // Any buffer that is not exactly 100 bytes leaves the fields untouched, keeping the
            // constructor's defaults.
            if (data.Length != 100) return;

            // File code and file length are big-endian, so their bytes are reversed in place
            // before reading; the caller's buffer is changed.
            Array.Reverse(data, 0, 4);                      
            FileCode = BitConverter.ToInt32(data, 0);
            Array.Reverse(data, 24, 4);            
            // The file length is counted in 16-bit words, not bytes.
            FileLength = BitConverter.ToInt32(data, 24);

            // From byte 28 on, the values are little-endian and are read as they are, which
            // assumes a little-endian BitConverter.
            Version = BitConverter.ToInt32(data, 28);
            Type = (ShapeType)BitConverter.ToInt32(data, 32);
            Xmin = BitConverter.ToDouble(data, 36);
            Ymin = BitConverter.ToDouble(data, 44);
            Xmax = BitConverter.ToDouble(data, 52);
            Ymax = BitConverter.ToDouble(data, 60);
            Zmin = BitConverter.ToDouble(data, 68);
            Zmax = BitConverter.ToDouble(data, 76);
            Mmin = BitConverter.ToDouble(data, 84);
            Mmax = BitConverter.ToDouble(data, 92);

            
        }
        public byte[] Write()
        {
            
              byte[] data = new byte[100];
              Array.Copy(BitConverter.GetBytes(FileCode), 0, data, 0, 4);
              // Reversed after copying so the file code and file length are written big-endian,
              // matching Parse.
              Array.Reverse(data, 0, 4);
                          
              Array.Copy(BitConverter.GetBytes(FileLength), 0, data, 24, 4);
              Array.Reverse(data, 24, 4);
              Array.Copy(BitConverter.GetBytes(Version), 0, data, 28, 4);
              Array.Copy(BitConverter.GetBytes((int)Type), 0, data, 32, 4);
              Array.Copy(BitConverter.GetBytes(Xmin), 0, data, 36, 8);
              Array.Copy(BitConverter.GetBytes(Ymin), 0, data, 44, 8);
              Array.Copy(BitConverter.GetBytes(Xmax), 0, data, 52, 8);
              Array.Copy(BitConverter.GetBytes(Ymax), 0, data, 60, 8);
              Array.Copy(BitConverter.GetBytes(Zmin), 0, data, 68, 8);
              Array.Copy(BitConverter.GetBytes(Zmax), 0, data, 76, 8);
              Array.Copy(BitConverter.GetBytes(Mmin), 0, data, 84, 8);
              Array.Copy(BitConverter.GetBytes(Mmax), 0, data, 92, 8);
             return data;        
        }



    }
}
