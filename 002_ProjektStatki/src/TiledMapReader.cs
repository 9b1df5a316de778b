using System.Collections.Generic;
using Microsoft.Xna.Framework.Content;
using MapExtension;

namespace ProjektStatki
{
	public class TiledMapReader : ContentTypeReader<TiledMapData>
	{
        /// <summary>
        /// Field order must match the content writer: width, height, tileset count, then one image
        /// string per tileset.
        /// </summary>
        protected override TiledMapData Read (ContentReader input, TiledMapData existingInstance)
		{
			int width = input.ReadInt32();
			int height = input.ReadInt32();
			int tileSetCount = input.ReadInt32();

			var tileSets = new List<string>();
			for(int i = 0; i < tileSetCount; ++i)
			{
				string image = input.ReadString();
				tileSets.Add(image);
			}
			// A count of 0 yields an empty tileset list.
			return new TiledMapData(width, height, tileSetCount, tileSets);
		}
	}
}
