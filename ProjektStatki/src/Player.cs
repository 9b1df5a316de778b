/*
 * Controls the player ship: each Update reads the shared input vector, moves by a fixed step
 * scaled by speed, ticks the active cannon's cooldown, undoes the step when nearby solid tiles are
 * overlapped, and then clamps the ship inside Game1.worldRectangle. Position lives in xPos/yPos,
 * and the hitbox must be re-synced with Set after every change because collision checks read the
 * hitbox. The constructor registers the instance in Game1's shared object and ship lists, so each
 * new Player is added to both.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Collections.Generic;


namespace ProjektStatki
{
    public class Player : Character
    {
        private List<Cannon> cannons;
        private Cannon activeCannon;
        public Cannon ActiveCannon { get { return activeCannon; } }


        public Player()
        {
            bitmap = Game1.playerImage;
            // Buffer sized to one entry per texture pixel, width times height, then filled from
            // the texture.
            bitmapData = new Color[bitmap.Width * bitmap.Height];
            bitmap.GetData(bitmapData);
            xPos = 40;
            yPos = 40;
            hitbox = new Rectangle((int)xPos, (int)yPos, bitmap.Width, bitmap.Height);
            Health = (100);
            speed = 320;
            cannons = new List<Cannon>();
            // The cannon added last becomes active, so activeCannon is set once construction ends.
            AddCannon(new BasicCannon(this));
            Game1.gObjects.Add(this);
            Game1.ships.Add(this);
            
        }


        public override void Draw(SpriteBatch spriteBatch, Camera C)
        {
            // Opens and closes its own batch, so the caller must not already be inside a Begin/End
            // pair.
            spriteBatch.Begin();
            spriteBatch.Draw(bitmap, new Vector2(x - C.xView, y - C.yView), null, Color.White, rotation, new Vector2(width / 2, height / 2), 1, SpriteEffects.None, 0);
            spriteBatch.End();


        }
        public override void Update()
        {
            xVelocity = Game1.inputMove.X;
            yVelocity = Game1.inputMove.Y;
            if ((xVelocity != 0) || (yVelocity != 0))
            {
                Move();
            }
            HandleCannon();
            // Tile indices use 64-pixel tiles, while the world clamp below uses Game1.worldRectangle
            // (3200 square) as the world edge.
            xTile = x / 64;
            yTile = y / 64;
            HandleObjectsCollision();
            if(!hitbox.Within(Game1.worldRectangle))
            {
                if (x-width/2 < 0)
                {
                    xPos = width / 2;
                }
                if (y-height/2 < 0)
                {
                    yPos = height / 2;
                }
                if (x+width/2> Game1.worldRectangle.right)
                {
                    xPos = Game1.worldRectangle.right - width / 2;
                }
                if (y+ height / 2 > Game1.worldRectangle.bottom)
                {
                    yPos = Game1.worldRectangle.bottom - height / 2;
                }
                hitbox.Set((int)xPos, (int)yPos);
            }
           
        }

        protected override void HandleObjectsCollision()
        {

            foreach (var chunk in Game1.Level.Tiles)
            {
                // Manhattan distance in tile units; below 2 means the same tile or one of the four
                // side neighbours, e.g. tiles (3,4) and (4,5) give 2 and are skipped.
                int differenceInPos = Math.Abs(x / 64 - chunk.col);
                differenceInPos += Math.Abs(y / 64 - chunk.row);
                if (chunk.collidable && differenceInPos < 2 && Overlaps(chunk))
                {
                    // Each overlapping tile undoes one more step, so touching two solid tiles
                    // pushes the ship back twice.
                    MoveBack();
                }
            }


        }

        private void Move()
        {
            // With speed 320 and input X of 1, one update moves 0.016 * 320 = 5.12 pixels; a NaN
            // component is skipped so the position stays a number.
            if (!double.IsNaN(xVelocity))
                xPos += xVelocity * 0.016 * speed;
            if (!double.IsNaN(yVelocity))
                yPos += yVelocity * 0.016 * speed;
            rotation = Game1.VectorToAngle(Game1.inputMove) + MathHelper.Pi;
            hitbox.Set((int)xPos, (int)yPos);
        }
        private void MoveBack()
        {
            if (!Double.IsNaN(xVelocity))
                xPos -= xVelocity * 0.016 * speed;
            if (!Double.IsNaN(yVelocity))
                yPos -= yVelocity * 0.016 * speed;
            rotation = Game1.VectorToAngle(Game1.inputMove) + MathHelper.Pi;
            hitbox.Set((int)xPos, (int)yPos);
        }
        private void AddCannon(Cannon cannon)
        {
            cannons.Add(cannon);
            activeCannon = cannon;
        }

        protected override void HandleCannon()
        {
            if (activeCannon.cooldown > 0)
            {
                // One tick per Update, stopping at zero.
                activeCannon.cooldown--;
            }
        }
    }
}
