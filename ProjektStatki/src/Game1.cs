/*
 * Runs the game loop. LoadContent builds the level from the content pipeline's map and tile image,
 * then creates empty object lists, the camera and the player. Each Update reads the keys through
 * ReadKeys, which a subclass can override, and turns them into a direction in the static
 * inputMove. It then updates every game object and moves the camera to the player. Draw paints all
 * tiles in one sprite batch, then asks each game object to draw itself. Most of the state is in
 * static fields, which each new Game1 reassigns in LoadContent.
 */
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

        /// <summary>
        /// Atan2(X, -Y) measures clockwise from straight up, because screen y grows downward: (0,
        /// -1) gives 0 and (1, 0) gives π/2.
        /// </summary>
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
            KeyboardState keys = ReadKeys();
            if (keys.IsKeyDown(Keys.Escape))
                Exit();
            // Reset each frame so released keys stop the input; opposite keys cancel, so Left plus
            // Right gives X = 0.
            inputMove = Vector2.Zero;
            if (keys.IsKeyDown(Keys.Left))
                inputMove.X--;
            if (keys.IsKeyDown(Keys.Right))
                inputMove.X++;
            if (keys.IsKeyDown(Keys.Up))
                inputMove.Y--;
            if (keys.IsKeyDown(Keys.Down))
                inputMove.Y++;
            // A diagonal is no faster; with no key the input stays zero, not NaN.
            if (inputMove != Vector2.Zero)
                inputMove.Normalize();
            // Objects update after inputMove is set, so they see this frame's keys, and before the
            // camera moves, so it follows the player's new position.
            foreach (var gObject in gObjects)
                gObject.Update();
            // The camera keeps the ship in the middle of the window.
            camera.xView = player.x - GraphicsDevice.Viewport.Width / 2;
            camera.yView = player.y - GraphicsDevice.Viewport.Height / 2;
            base.Update(gameTime);
        }

        /// <summary>
        /// Update calls this once per frame.
        /// </summary>
        protected virtual KeyboardState ReadKeys()
        {
            return Keyboard.GetState();
        }

        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.SteelBlue);
            spriteBatch.Begin();
            foreach (var tile in Level.Tiles)
                tile.Draw(spriteBatch, camera);
            // The batch is ended before the game objects draw, so they receive it closed.
            spriteBatch.End();
            foreach (var gObject in gObjects)
                gObject.Draw(spriteBatch, camera);
            base.Draw(gameTime);
        }
    }
}
