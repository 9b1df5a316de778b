/*
 * Turns a Tiled .tmx file into compiled game content. The importer deserializes the XML into a
 * MapFile, the processor passes it through unchanged, and the writer emits width, height, layer
 * count and each layer's data. The writer names the reader and the runtime type, TiledMapData, so
 * loaded content arrives as TiledMapData. The write order is the layout the runtime reader must
 * follow.
 */
using System;
using System.Collections.Generic;
using System.IO; //to łądowanie
using System.Xml.Serialization; //dzięki temu ma aborać plik xml
using Microsoft.Xna.Framework.Content.Pipeline; //a to ma zrobić zapis binarny       
using Microsoft.Xna.Framework.Content.Pipeline.Processors;  
using Microsoft.Xna.Framework.Content.Pipeline.Serialization.Compiler;

namespace MapExtension
{
    //ma tu być możliwość deserializacji za pomocą standardowych bibliotek- nie ma potrzeby dodawania nowej biblioteki
    [Serializable]
    public class TileSet
    {
        [XmlAttribute("firstgid")]
        public int firstGid { get; set; }
        [XmlAttribute("source")]
        public string source { get; set; }
    }

    public class TiledMapData
    {
        public int cols { get; set; }

        public int rows { get; set; }

        public int layersCount { get; set; }

        public List<string> layersData { get; set; }

        /// <summary>
        /// Keeps the given list reference rather than a copy, so later changes to that list show
        /// through layersData.
        /// </summary>
        public TiledMapData(int cols, int rows, int layersCount, List<string> layersData)
        {
            this.cols = cols;
            this.rows = rows;
            this.layersCount = layersCount;
            this.layersData = layersData;
        }
    }

    [ContentImporter(".tmx", DefaultProcessor = "TiledMapProcessor", DisplayName = "TiledMap Importer")]
    public class TiledMapImporter : ContentImporter<MapFile>
    {
        public override MapFile Import(string filename, ContentImporterContext context)
        {
            context.Logger.LogMessage("Importing XML file: {0}", filename);
            // The using block closes the file even when Deserialize throws on malformed XML.
            using (StreamReader streamReader = new StreamReader(filename))
            {
                //odczyt danych z pliku tmx
                var Serializer = new XmlSerializer(typeof(MapFile));
                return (MapFile)Serializer.Deserialize(streamReader);
            }
        }
    }

    [ContentProcessor(DisplayName = "TiledMap Processor")]
    public class TiledMapProcessor : ContentProcessor<MapFile, MapFile>
    {
        public override MapFile Process(MapFile input, ContentProcessorContext context)
        {
            // No transformation happens here, so the MapFile from the importer reaches
            // TiledMapWriter as is.
            return input;
        }
    }

    [ContentTypeWriter]
    public class TiledMapWriter : ContentTypeWriter<MapFile>
    {
        //do komunikacji zapis-odczyt
        public override string GetRuntimeReader(TargetPlatform targetPlatform)
        {
            // Assembly-qualified name resolved when the content is loaded; it must match the
            // reader's real namespace, class and assembly.
            return "ProjektStatki.TiledMapReader, ProjektStatki";
        }

        public override string GetRuntimeType(TargetPlatform targetPlatform)
        {
            return typeof(TiledMapData).AssemblyQualifiedName;
        }

        protected override void Write(ContentWriter output, MapFile value)
        {
            // Width then height come first; swapping them would make the reader mix up columns and
            // rows.
            output.Write(value.width);
            output.Write(value.height);
            // The number of layers written below; the reader uses it to know how many strings
            // follow.
            output.Write(value.layers.Count);

            foreach (var layer in value.layers)
            {
                // One entry per layer, in list order, matching the count written above.
                output.Write(layer.data);
            }
        }
    }
}
