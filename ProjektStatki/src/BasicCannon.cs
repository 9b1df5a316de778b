/*
 * A cannon that adds nothing to Cannon beyond binding its ship.
 */
namespace ProjektStatki
{
    public class BasicCannon : Cannon
    {
        public BasicCannon(Character ship) : base(ship)
        {
        }
    }
}
