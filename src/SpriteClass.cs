/*
 * Moves a textured sprite from keyboard input and tests it for overlap with another sprite. Use
 * reads the arrow keys and Use2 reads W, A, S and D; each shifts the position by the velocity,
 * then clamps it so the whole texture stays inside the screen size given to the constructor.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace WindowsGame1
{
    class SpriteClass
    {
        public Texture2D SGtexture;
        public Vector2 SGposition;
        /// <summary>
        /// Starts at zero, so Use and Use2 move nothing until a caller sets a speed; X and Y are
        /// applied per axis.
        /// </summary>
        public Vector2 SGvelocity = Vector2.Zero;
        public bool SGhit = false;
        private Vector2 screenSize;

        public SpriteClass(Texture2D texture, Vector2 position, Vector2 screenSize)
        {
            this.SGtexture = texture;
            this.SGposition = position;
            this.screenSize = screenSize;
        }

        public void Use()
        {
            KeyboardState keyboard = Keyboard.GetState();
            // The else-if chain lets only one key act per call, in the order Left, Right, Up,
            // Down, so holding Left and Up moves only left.
            if (keyboard.IsKeyDown(Keys.Left))
            {
                SGposition.X -= SGvelocity.X;
            }
            else if (keyboard.IsKeyDown(Keys.Right))
            {
                SGposition.X += SGvelocity.X;
            }
            else if (keyboard.IsKeyDown(Keys.Up))
            {
                SGposition.Y -= SGvelocity.Y;
            }
            else if (keyboard.IsKeyDown(Keys.Down))
            {
                SGposition.Y += SGvelocity.Y;
            }
            // The upper bound is screen size minus texture size: an 800-wide screen and a 64-wide
            // texture keep X within 0 to 736.
            SGposition.X = MathHelper.Clamp(SGposition.X, 0, screenSize.X - SGtexture.Width);
            SGposition.Y = MathHelper.Clamp(SGposition.Y, 0, screenSize.Y - SGtexture.Height);
        }

        public void Use2()
        {
            KeyboardState keyboard = Keyboard.GetState();
            if (keyboard.IsKeyDown(Keys.A))
            {
                SGposition.X -= SGvelocity.X;
            }
            else if (keyboard.IsKeyDown(Keys.D))
            {
                SGposition.X += SGvelocity.X;
            }
            else if (keyboard.IsKeyDown(Keys.W))
            {
                SGposition.Y -= SGvelocity.Y;
            }
            else if (keyboard.IsKeyDown(Keys.S))
            {
                SGposition.Y += SGvelocity.Y;
            }
            SGposition.X = MathHelper.Clamp(SGposition.X, 0, screenSize.X - SGtexture.Width);
            SGposition.Y = MathHelper.Clamp(SGposition.Y, 0, screenSize.Y - SGtexture.Height);
        }

        public bool Collides(SpriteClass other)
        {
            // Strict comparisons mean sprites whose edges only touch do not collide.
            return SGposition.X + SGtexture.Width > other.SGposition.X &&
                   SGposition.X < other.SGposition.X + other.SGtexture.Width &&
                   SGposition.Y + SGtexture.Height > other.SGposition.Y &&
                   SGposition.Y < other.SGposition.Y + other.SGtexture.Height;
        }
    }
}
