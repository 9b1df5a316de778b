/*
 * Integer axis-aligned box whose right and bottom edges are cached from left/top plus size and
 * recomputed on every Set.
 */
namespace ProjektStatki
{
    public class Rectangle
    {
        public int left { get { return _left; } }
        public int right { get { return _right; } }
        public int top { get { return _top; } }
        public int bottom { get { return _bottom; } }
        public int width { get { return _width; } }
        public int height { get { return _height; } }


        private int _left, _right, _top, _bottom;
        private int _width, _height;

        public Rectangle(int left, int top, int width, int height)
        {
            _width = width;
            _height = height;
            _left = left;
            _right = left + width;
            _top = top;
            _bottom = top + height;
        }

        /// <summary>
        /// A width or height of zero or less keeps the current size, so Set(x, y) only moves the
        /// box.
        /// </summary>
        public void Set(int left, int top, int width = 0, int height = 0)
        {
            if (width > 0)
                _width = width;
            if (height > 0)
                _height = height;
            _left = left;
            _top = top;
            _right = _left + _width;
            _bottom = _top + _height;
        }

        public bool Overlaps(Rectangle other)
        {
            // Edges are inclusive: a box spanning 0 to 10 and one starting at 10 count as
            // overlapping.
            return other.right >= _left && other.left <= _right && other.bottom >= _top && other.top <= _bottom;
        }

        public bool Within(Rectangle other)
        {
            // True when other lies entirely inside this box, edges included.
            return other.left >= left && other.right <= right && other.top >= top && other.bottom <= bottom;
        }
    }
}
