using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace ProjektStatki
{
    public class Tile : GameObject
    {
        public int col, row;
        public bool collidable;
        private Microsoft.Xna.Framework.Rectangle cell;

        // gid g is the 64 x 64 cell g - 1 of the tile image, counted row by row.
        public Tile(int col, int row, int gid, bool collidable, Texture2D image)
        {
            this.col = col;
            this.row = row;
            this.collidable = collidable;
            bitmap = image;
            xPos = col * 64;
            yPos = row * 64;
            hitbox = new Rectangle(x, y, 64, 64);
            int columns = image.Width / 64;
            cell = new Microsoft.Xna.Framework.Rectangle((gid - 1) % columns * 64, (gid - 1) / columns * 64, 64, 64);
        }

        // Drawn inside the batch that Game1.Draw opens for all tiles.
        public override void Draw(SpriteBatch spriteBatch, Camera C)
        {
            spriteBatch.Draw(bitmap, new Vector2(x - C.xView, y - C.yView), cell, Color.White);
        }
    }
}
