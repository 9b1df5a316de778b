using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using MapExtension;

namespace ProjektStatki
{
    public class Game1 : Game
    {
        public static Texture2D playerImage;
        public static List<GameObject> gObjects;
        public static List<Character> ships;
        public static Vector2 inputMove;
        // The world's edge, which the ships cannot cross.
        public static Rectangle worldRectangle = new Rectangle(0, 0, 100 * 32, 100 * 32);
        public static Level Level;

        public Player player;
        public Camera camera;
        private GraphicsDeviceManager graphics;
        private SpriteBatch spriteBatch;

        public Game1()
        {
            graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";
        }

        public static float VectorToAngle(Vector2 vector)
        {
            return (float)Math.Atan2(vector.X, -vector.Y);
        }

        protected override void LoadContent()
        {
            spriteBatch = new SpriteBatch(GraphicsDevice);
            playerImage = Content.Load<Texture2D>("player");
            Level = new Level(Content.Load<TiledMapData>("map"), Content.Load<Texture2D>("tiles"));
            gObjects = new List<GameObject>();
            ships = new List<Character>();
            camera = new Camera();
            player = new Player();
        }

        protected override void Update(GameTime gameTime)
        {
            if (Keyboard.GetState().IsKeyDown(Keys.Escape))
                Exit();
            foreach (var gObject in gObjects)
                gObject.Update();
            base.Update(gameTime);
        }

        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.SteelBlue);
            spriteBatch.Begin();
            foreach (var tile in Level.Tiles)
                tile.Draw(spriteBatch, camera);
            spriteBatch.End();
            foreach (var gObject in gObjects)
                gObject.Draw(spriteBatch, camera);
            base.Draw(gameTime);
        }
    }
}
