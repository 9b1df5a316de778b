namespace ProjektStatki
{
    public abstract class Cannon
    {
        // Updates left until the cannon is ready.
        public int cooldown;
        protected Character ship;

        protected Cannon(Character ship)
        {
            this.ship = ship;
        }
    }
}
