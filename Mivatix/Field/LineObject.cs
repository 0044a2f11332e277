using System;
using Mivatix.Crs;

namespace Mivatix.Field
{
    //-- Container for defined Lines like AB and border lines 
    public struct LineObject
    {
        /// <summary>
        /// Plain container for named lines with geodetic points.
        /// </summary>
        public int ID;
        public string Name;
        public DateTime TimeStamp;
        public Geodetic[] Coordinates;
    }

}
