/*
 * Screen-space image element: Draw renders the bitmap at fixed x,y with no camera offset and opens
 * and closes its own SpriteBatch, so it must be called outside any Begin/End pair. isActive starts
 * true.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace ProjektStatki
{
    public class UIObject
    {
        protected Texture2D bitmap;
        private int x,y;
        public bool isActive;

        public int X { get { return x; } }
        public int Y { get { return y; } }


        public UIObject(int x, int y, Texture2D bitmap)
        {
            this.x = x;
            this.y = y;
            this.bitmap = bitmap;
            isActive = true;
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Begin();
            spriteBatch.Draw(bitmap,new Vector2(x,y),Color.White);
            spriteBatch.End();
        }

        public void Update()
        {

        }
    }
}
