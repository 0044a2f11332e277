/*
 * Builds a request address for a static map image from settings held as strings. ToUri appends
 * each setting as a query pair, always including center, zoom, size and the shared key, and the
 * rest only when they are non-empty, then resolves the query against the base address.
 */
using System;


namespace Mivatix.Web {


    /// <summary>
    /// Models a Google Static Map -  https://developers.google.com/maps/documentation/staticmaps/#Tiles
    /// </summary>
    public class GoogleStaticMap
    {


        public static readonly string ApiKey = "YOUR_GOOGLE_MAPS_API_KEY";


        /// <summary>
        /// The trailing slash makes the relative "staticmap?..." resolve under /maps/api/ instead
        /// of replacing the last segment "api".
        /// </summary>
        public static readonly Uri BaseUri = new Uri("http://maps.google.com/maps/api/");


        public string Center { get; set; }


        public string Zoom { get; set; }


        public string Size { get; set; }


        public string Format { get; set; }


        public string MapType { get; set; }


        public string Mobile { get; set; }


        public string Language { get; set; }


        public string Markers { get; set; }


        public string Path { get; set; }


        public string Visible { get; set; }


        public string Sensor { get; set; }


        public Uri ToUri()
        {
            var result = "staticmap?";

            // Center, Zoom and Size are written even when null or empty; a null value formats as
            // nothing, giving for example "center=&".
            result = string.Format("{0}center={1}&", result, Center);
            result = string.Format("{0}zoom={1}&", result, Zoom);
            result = string.Format("{0}size={1}&", result, Size);

            if(!string.IsNullOrEmpty(Format)) result = string.Format("{0}format={1}&", result, Format);
            if (!string.IsNullOrEmpty(MapType)) result = string.Format("{0}maptype={1}&", result, MapType);
            if (!string.IsNullOrEmpty(Mobile)) result = string.Format("{0}mobile={1}&", result, Mobile);
            if (!string.IsNullOrEmpty(Language)) result = string.Format("{0}language={1}&", result, Language);
            if (!string.IsNullOrEmpty(Markers)) result = string.Format("{0}markers={1}&", result, Markers);
            if (!string.IsNullOrEmpty(Path)) result = string.Format("{0}path={1}&", result, Path);
            if (!string.IsNullOrEmpty(Visible)) result = string.Format("{0}visible={1}&", result, Visible);
            if (!string.IsNullOrEmpty(Sensor)) result = string.Format("{0}sensor={1}&", result, Sensor);

            result = string.Format("{0}key={1}&", result, ApiKey);

            // Every pair ends with "&", so the last one leaves a trailing separator; for example
            // "staticmap?zoom=3&key=k&" becomes "staticmap?zoom=3&key=k".
            result = result.TrimEnd('&');

            return new Uri(BaseUri, new Uri(result, UriKind.Relative));
        }

    }
}
