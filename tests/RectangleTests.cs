/*
 * Checks the game's own Rectangle type. Overlaps counts shared edges, Within asks whether the
 * receiver contains its argument, and Set moves the top left corner, keeping any size passed as
 * zero.
 */
using Xunit;

namespace ProjektStatki.Tests
{
    public class RectangleTests
    {
        [Fact]
        public void OverlapsCountsTouchingEdges()
        {
            var a = new Rectangle(0, 0, 10, 10);
            // right = left + width, so (0,0,10,10) and (10,10,5,5) meet at the corner (10, 10),
            // which counts. Starting at x = 11 leaves a gap.
            Assert.True(a.Overlaps(new Rectangle(10, 10, 5, 5)));
            Assert.False(a.Overlaps(new Rectangle(11, 0, 5, 5)));
        }

        [Fact]
        public void WithinIsTrueWhenTheReceiverContainsTheOther()
        {
            var outer = new Rectangle(0, 0, 100, 100);
            var inner = new Rectangle(10, 10, 5, 5);
            Assert.True(outer.Within(inner));
            Assert.False(inner.Within(outer));
        }

        [Fact]
        public void SetWithASizeOfZeroKeepsTheSize()
        {
            var r = new Rectangle(0, 0, 10, 20);
            r.Set(5, 6);
            Assert.Equal((5, 15, 6, 26), (r.left, r.right, r.top, r.bottom));
            // Width becomes 3, and the omitted height keeps 20.
            r.Set(0, 0, 3);
            Assert.Equal((3, 20), (r.width, r.height));
        }
    }
}
