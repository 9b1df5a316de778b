/*
 * Container for UIObject elements, which are added only through the private AddElement; its Update
 * and Draw have empty bodies.
 */
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;

namespace ProjektStatki
{
    class UI
    {
        List<UIObject> objects;


        public UI()
        {

        }

        public void Update()
        {

        }

        public void Draw()
        {

        }

        private void AddElement(UIObject obj)
        {
            objects.Add(obj);
        }
    }
}
