using System.Xml.Serialization;

namespace MapExtension
{
    // A <layer> element; data is its CSV text of tile gids.
    public class Layer
    {
        [XmlElement("data")]
        public string data { get; set; }
    }
}
