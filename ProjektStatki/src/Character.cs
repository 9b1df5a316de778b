/*
 * Base for ships: health, speed, velocity and tile position, with collision and cannon handling
 * left to subclasses.
 */
namespace ProjektStatki
{
    public abstract class Character : GameObject
    {
        public int Health;
        public double speed, xVelocity, yVelocity;
        public int xTile, yTile;

        protected abstract void HandleObjectsCollision();

        protected abstract void HandleCannon();
    }
}
