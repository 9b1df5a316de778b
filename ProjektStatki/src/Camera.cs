namespace ProjektStatki
{
    public class Camera
    {
        // The world point drawn at the window's top left corner.
        public int xView, yView;
    }
}
