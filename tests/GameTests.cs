using System.Linq;
using MapExtension;
using ProjektStatki;
using Xunit;

namespace ProjektStatki.Tests
{
    // Each test runs the real Game1, with its built content, under an X display (xvfb-run).
    public class GameTests
    {
        [Fact]
        public void StartsWithTheShippedMapAndThePlayer()
        {
            using (var game = new Game1())
            {
                game.RunOneFrame();
                var tiles = Game1.Level.Tiles;
                var sea = tiles.Where(t => !t.collidable).Select(t => t.row * 16 + t.col);
                Assert.Equal(Enumerable.Range(0, 16 * 12), sea);
                var land = tiles.Where(t => t.collidable).Select(t => (t.col, t.row));
                Assert.Equal(new[] { (13, 1), (5, 2), (6, 2), (5, 3), (6, 3), (7, 3), (11, 6), (12, 6), (11, 7), (3, 8), (3, 9), (4, 9) }, land);
                Assert.Same(game.player, Assert.Single(Game1.gObjects));
                Assert.Same(game.player, Assert.Single(Game1.ships));
                Assert.Equal((40.0, 40.0), (game.player.xPos, game.player.yPos));
            }
        }

        [Fact]
        public void LoadsAMapWhoseLayerIdsHaveAGap()
        {
            using (var game = new Game1())
            {
                var map = game.Content.Load<TiledMapData>("gap");
                Assert.Equal((3, 2, 2), (map.cols, map.rows, map.layersCount));
                Assert.Equal(new[] { "1,1,1,\n1,1,1", "0,2,0,\n0,0,2" }, map.layersData.Select(data => data.Trim()));
            }
        }
    }
}
