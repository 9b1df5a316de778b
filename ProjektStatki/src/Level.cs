using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;
using MapExtension;

namespace ProjektStatki
{
    public class Level
    {
        public List<Tile> Tiles;

        /// <summary>
        /// Each non-zero gid of a layer's CSV string is a tile; the first layer is sea, every later
        /// layer is land, which the ships cannot enter.
        /// </summary>
        public Level(TiledMapData map, Texture2D tileImage)
        {
            Tiles = new List<Tile>();
            for (int layer = 0; layer < map.layersCount; layer++)
            {
                string[] gids = map.layersData[layer].Split(',');
                for (int i = 0; i < gids.Length; i++)
                {
                    int gid = int.Parse(gids[i]);
                    if (gid != 0)
                        Tiles.Add(new Tile(i % map.cols, i / map.cols, gid, layer > 0, tileImage));
                }
            }
        }
    }
}
