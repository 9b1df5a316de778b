/*
 * Base for everything placed in the world: a texture, a position kept in doubles with integer
 * views x and y, a hitbox and a rotation. width and height read the texture, so bitmap must be set
 * first. Overlaps compares hitboxes only, not pixels.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace ProjektStatki
{
    public abstract class GameObject
    {
        public Texture2D bitmap;
        public Color[] bitmapData;
        public double xPos, yPos;
        public Rectangle hitbox;
        public float rotation;

        public int x { get { return (int)xPos; } }
        public int y { get { return (int)yPos; } }
        public int width { get { return bitmap.Width; } }
        public int height { get { return bitmap.Height; } }

        public abstract void Draw(SpriteBatch spriteBatch, Camera C);

        public virtual void Update()
        {
        }

        public bool Overlaps(GameObject other)
        {
            return hitbox.Overlaps(other.hitbox);
        }
    }
}
