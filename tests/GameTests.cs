/*
 * Drives the real game frame by frame and checks the shipped map, keyboard input, movement, land
 * and world-edge collision, cannon cooldown and the camera. TestGame replaces the keyboard through
 * the ReadKeys override, so Step sets the held keys and runs one frame. Tests read Game1's static
 * fields, which each new game refills when its content loads.
 */
using System;
using System.Linq;
using MapExtension;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace ProjektStatki.Tests
{
    // Each test runs the real Game1, with its built content, under an X display (xvfb-run).
    public class GameTests
    {
        // Game1 with the keys that a test holds down in place of the keyboard's.
        class TestGame : Game1
        {
            public KeyboardState keys;

            /// <summary>
            /// The first frame loads content and runs one Update with no keys held, so later Steps
            /// start from a loaded game.
            /// </summary>
            public TestGame()
            {
                IsFixedTimeStep = false; // one Update a frame
                RunOneFrame();
            }

            public void Step(params Keys[] held)
            {
                keys = new KeyboardState(held);
                RunOneFrame();
            }

            /// <summary>
            /// The hitbox is moved too, because collision reads it and not xPos or yPos. Set with
            /// two arguments keeps the hitbox size.
            /// </summary>
            public void Place(double xPos, double yPos)
            {
                player.xPos = xPos;
                player.yPos = yPos;
                player.hitbox.Set(player.x, player.y);
            }

            protected override KeyboardState ReadKeys()
            {
                return keys;
            }
        }

        [Fact]
        public void StartsWithTheShippedMapAndThePlayer()
        {
            using (var game = new Game1())
            {
                game.RunOneFrame();
                var tiles = Game1.Level.Tiles;
                // Every cell of the 16 by 12 grid has a sea tile in row-major order, so row × 16 +
                // col runs through 0 to 191.
                var sea = tiles.Where(t => !t.collidable).Select(t => t.row * 16 + t.col);
                Assert.Equal(Enumerable.Range(0, 16 * 12), sea);
                var land = tiles.Where(t => t.collidable).Select(t => (t.col, t.row));
                // Land tiles are listed in the order Level adds them, row by row, then column
                // within a row.
                Assert.Equal(new[] { (13, 1), (5, 2), (6, 2), (5, 3), (6, 3), (7, 3), (11, 6), (12, 6), (11, 7), (3, 8), (3, 9), (4, 9) }, land);
                Assert.Same(game.player, Assert.Single(Game1.gObjects));
                Assert.Same(game.player, Assert.Single(Game1.ships));
                // The player starts at (40, 40).
                Assert.Equal((40.0, 40.0), (game.player.xPos, game.player.yPos));
            }
        }

        [Fact]
        public void LoadsAMapWhoseLayerIdsHaveAGap()
        {
            using (var game = new Game1())
            {
                // Layer data comes back as raw CSV, including newlines and surrounding whitespace.
                // A piece like "\n1" still parses in Level, because int.Parse allows leading and
                // trailing whitespace.
                var map = game.Content.Load<TiledMapData>("gap");
                Assert.Equal((3, 2, 2), (map.cols, map.rows, map.layersCount));
                Assert.Equal(new[] { "1,1,1,\n1,1,1", "0,2,0,\n0,0,2" }, map.layersData.Select(data => data.Trim()));
            }
        }

        [Fact]
        public void KeysGiveTheInputMove()
        {
            using (var game = new TestGame())
            {
                game.Step(Keys.Right);
                Assert.Equal(new Vector2(1, 0), Game1.inputMove);
                game.Step();
                Assert.Equal(Vector2.Zero, Game1.inputMove);
                game.Step(Keys.Left, Keys.Up);
                // Two keys are normalised to unit length: (-1, -1) / √2 ≈ (-0.707, -0.707).
                Assert.Equal(new Vector2(-1, -1) / MathF.Sqrt(2), Game1.inputMove);
            }
        }

        [Fact]
        public void AStepMovesAndTurnsTheShipAndReleasingTheKeysStopsIt()
        {
            using (var game = new TestGame())
            {
                game.Step(Keys.Right);
                // Expected x is 40 + 0.016 × 320 = 45.12 to four decimal places, with y unchanged.
                Assert.Equal(40 + 0.016 * 320, game.player.xPos, 4);
                Assert.Equal(40, game.player.yPos);
                // After moving right the rotation is expected to be 3π/2 ≈ 4.712.
                Assert.Equal(MathHelper.PiOver2 + MathHelper.Pi, game.player.rotation, 4);
                game.Step();
                // With no keys held the ship stays at 45.12.
                Assert.Equal(40 + 0.016 * 320, game.player.xPos, 4);
            }
        }

        [Fact]
        public void LandStopsTheShipAndSeaDoesNot()
        {
            using (var game = new TestGame())
            {
                // Just left of the island tile (5, 2), which starts at x = 320.
                game.Place(285, 130);
                // Moving right into land leaves xPos at 285, while moving left into sea moves it
                // 5.12 to 279.88.
                game.Step(Keys.Right);
                Assert.Equal(285, game.player.xPos, 4);
                game.Step(Keys.Left);
                Assert.Equal(285 - 0.016 * 320, game.player.xPos, 4);
            }
        }

        [Fact]
        public void TheShipIsBroughtBackInsideTheWorld()
        {
            using (var game = new TestGame())
            {
                // From (-50, -50) the ship returns to (16, 28). From (3300, 3300) it returns to
                // (3184, 3172), the same distances inside the 3200-square world's far edges.
                game.Place(-50, -50);
                game.Step();
                Assert.Equal((16.0, 28.0), (game.player.xPos, game.player.yPos));
                game.Place(3300, 3300);
                game.Step();
                Assert.Equal((3200 - 16.0, 3200 - 28.0), (game.player.xPos, game.player.yPos));
            }
        }

        [Fact]
        public void TheCannonCooldownCountsDownToZero()
        {
            using (var game = new TestGame())
            {
                // The cooldown drops once per frame: after three Steps it is 0, and a fourth
                // leaves it at 0 rather than -1.
                game.player.ActiveCannon.cooldown = 3;
                game.Step();
                game.Step();
                game.Step();
                Assert.Equal(0, game.player.ActiveCannon.cooldown);
                game.Step();
                Assert.Equal(0, game.player.ActiveCannon.cooldown);
            }
        }

        [Fact]
        public void TheCameraCentresOnTheShip()
        {
            using (var game = new TestGame())
            {
                // The ship is placed far from the world's edges, and the camera's top left is the
                // player's integer position minus half the viewport.
                game.Place(1000, 700);
                game.Step(Keys.Down);
                Assert.Equal(game.player.x - game.GraphicsDevice.Viewport.Width / 2, game.camera.xView);
                Assert.Equal(game.player.y - game.GraphicsDevice.Viewport.Height / 2, game.camera.yView);
            }
        }
    }
}
