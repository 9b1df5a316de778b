using System.Collections.Generic;
using Microsoft.Xna.Framework.Content;
using MapExtension;

namespace ProjektStatki
{
	public class TiledMapReader : ContentTypeReader<TiledMapData>
	{
        /// <summary>
        /// Field order must match the content writer: width, height, layer count, then one CSV
        /// string per layer.
        /// </summary>
        protected override TiledMapData Read (ContentReader input, TiledMapData existingInstance)
		{
			int width = input.ReadInt32();
			int height = input.ReadInt32();
			int layersCount = input.ReadInt32();

			var layersData = new List<string>();
			for(int i = 0; i < layersCount; ++i)
			{
				layersData.Add(input.ReadString());
			}
			// A count of 0 yields an empty layer list.
			return new TiledMapData(width, height, layersCount, layersData);
		}
	}
}
