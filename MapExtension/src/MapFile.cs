/*
 * Maps the root <map> element of a Tiled map file for XmlSerializer: the width and height
 * attributes, the next layer id, and each <tileset> and <layer> child element collected into its
 * list.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace MapExtension
{
    // The <map> element of a Tiled .tmx file.
    [XmlRoot("map")]
    public class MapFile
    {
        [XmlAttribute("width")]
        public int width { get; set; }
        [XmlAttribute("height")]
        public int height { get; set; }
        [XmlAttribute("nextlayerid")]
        public int nextLayerId { get; set; }
        [XmlElement("tileset")]
        public List<TileSet> tileSets { get; set; }
        [XmlElement("layer")]
        public List<Layer> layers { get; set; }
    }
}
