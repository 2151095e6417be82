/*
 * Plays Game1 through reflection. The constructor runs one frame and then takes the static key
 * list that MonoGame's keyboard reads. Each test writes held keys into that list and calls the
 * private Update or Draw directly. It checks results in Game1's private fields or in the back
 * buffer. xUnit builds a new instance, and so a new game, for every test, but the key list is
 * static and shared, so Dispose empties it.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace WindowsGame1.Tests
{
    /// <summary>
    /// Starts the game as Program does, then plays it one Update at a time with keys fed into
    /// MonoGame's own keyboard state. Needs a display: run under xvfb-run.
    /// </summary>
    public class GameTests : IDisposable
    {
        /// <summary>
        /// Matches Game1's private instance fields and methods, which the helpers below read or
        /// invoke.
        /// </summary>
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        readonly Game1 game = new Game1();
        readonly List<Keys> keys;

        public GameTests()
        {
            // The game must run once so that its content and sprites exist before any field is
            // read.
            game.RunOneFrame();
            // DesktopGL's Keyboard.GetState() reads this list, which its SDL loop fills.
            keys = (List<Keys>)typeof(Keyboard).GetField("_keys", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        }

        public void Dispose()
        {
            // The list outlives this game, so keys left in it would be held in the next test's
            // first frame.
            keys.Clear();
            game.Dispose();
        }

        T Get<T>(string field)
        {
            // GetField returns null for a wrong name, so a misspelt field fails here with a
            // NullReferenceException.
            return (T)typeof(Game1).GetField(field, Private).GetValue(game);
        }

        SpriteClass Character { get { return Get<SpriteClass>("touchSprite"); } }

        /// <summary>One Update with exactly these keys held.</summary>
        void Step(params Keys[] held)
        {
            // Clearing first means keys from an earlier step are no longer held.
            keys.Clear();
            keys.AddRange(held);
            // Update is called directly, outside RunOneFrame, so the SDL loop gets no chance to
            // change the list between filling it and reading it.
            typeof(Game1).GetMethod("Update", Private).Invoke(game, new object[] { new GameTime() });
        }

        Vector2 StepFrom(float x, float y, params Keys[] held)
        {
            // Moving the character before the step sets up each case, e.g. (35, 70) with Right
            // held returns (37, 70).
            Character.SGposition = new Vector2(x, y);
            Step(held);
            return Character.SGposition;
        }

        /// <summary>The colour that one Draw leaves at this point of the window.</summary>
        Color DrawnAt(int x, int y)
        {
            // The pixel is read from the back buffer straight after this Draw.
            typeof(Game1).GetMethod("Draw", Private).Invoke(game, new object[] { new GameTime() });
            Color[] pixel = new Color[1];
            game.GraphicsDevice.GetBackBufferData(new Rectangle(x, y, 1, 1), pixel, 0, 1);
            return pixel[0];
        }

        Color ColourOf(string texture)
        {
            Color[] pixel = new Color[1];
            // The top-left texel stands for the texture's colour.
            Get<Texture2D>(texture).GetData(0, new Rectangle(0, 0, 1, 1), pixel, 0, 1);
            return pixel[0];
        }

        [Fact]
        public void StartLoadsContentInAn800x600WindowWithNoScore()
        {
            foreach (FieldInfo field in typeof(Game1).GetFields(Private))
            {
                // Every texture and font field must have loaded.
                if (field.FieldType == typeof(Texture2D) || field.FieldType == typeof(SpriteFont))
                    Assert.True(field.GetValue(game) != null, field.Name + " did not load");
            }
            Assert.Equal(new Vector2(800, 600), new Vector2(game.GraphicsDevice.Viewport.Width, game.GraphicsDevice.Viewport.Height));
            Assert.Equal(0, Get<int>("point1"));
            Assert.True(Get<SpriteFont>("Font1").MeasureString("P1:0point").X > 0);
        }

        [Fact]
        public void ArrowKeysMoveTwoPixelsOneDirectionAtATimeInsideTheWindow()
        {
            Assert.Equal(new Vector2(37, 70), StepFrom(35, 70, Keys.Right));
            // With Right and Left both held only Left moves it: 35 - 2 = 33; the next two lines
            // show Up beating Right and Down beating Up.
            Assert.Equal(new Vector2(33, 70), StepFrom(35, 70, Keys.Right, Keys.Left));
            Assert.Equal(new Vector2(37, 70), StepFrom(35, 70, Keys.Up, Keys.Right));
            Assert.Equal(new Vector2(35, 68), StepFrom(35, 70, Keys.Down, Keys.Up));
            // From y 1 an Up step stops at 0 rather than -1.
            Assert.Equal(new Vector2(100, 0), StepFrom(100, 1, Keys.Up));
            // 600 less the character's 30 px: low enough to reach the coins at the bottom.
            Assert.Equal(new Vector2(100, 570), StepFrom(100, 569, Keys.Down));
        }

        [Fact]
        public void WallsAndBricksTurnTheCharacterBack()
        {
            // The brick at (30, 0) is 64 px high.
            StepFrom(35, 64, Keys.Up);
            // The brick reverses the velocity.
            Assert.Equal(new Vector2(-2, -2), Character.SGvelocity);
            Step(Keys.Up);
            // With the velocity reversed, the next Up step ends back at (35, 64).
            Assert.Equal(new Vector2(35, 64), Character.SGposition);

            // The left wall ends at x 30.
            Character.SGvelocity = new Vector2(2, 2);
            // The velocity was reset just above, so this reversal shows up as a change from (2,
            // 2).
            StepFrom(31, 70, Keys.Left);
            Assert.Equal(new Vector2(-2, -2), Character.SGvelocity);
            Step(Keys.Left);
            Assert.Equal(new Vector2(31, 70), Character.SGposition);

            // Touching the wall and that brick in one frame turns it back once, not twice.
            Character.SGvelocity = new Vector2(2, 2);
            StepFrom(29, 64, Keys.Up);
            // A double reversal would have brought the velocity back to (2, 2).
            Assert.Equal(new Vector2(-2, -2), Character.SGvelocity);
        }

        [Fact]
        public void ACoinScoresFiftyOnce()
        {
            // Coin G1 sits at (132, 450): its spot shows a coin until it is picked up.
            Assert.Equal(ColourOf("golden"), DrawnAt(140, 470));
            // One Down step from just above G1 lands the 30 px character on the coin.
            StepFrom(132, 421, Keys.Down);
            Assert.Equal(50, Get<int>("point1"));
            Assert.Equal(ColourOf("NG"), DrawnAt(140, 470));
            // The slot for coin G1 is index 1.
            Assert.Equal(0, Get<int[]>("coinInPlace")[1]);
            // The coin is moved to (2000, 2000), outside the 800x600 window.
            Assert.Equal(new Vector2(2000, 2000), Get<SpriteClass>("G1").SGposition);
            StepFrom(132, 421, Keys.Down);
            // Passing the same spot again adds nothing.
            Assert.Equal(50, Get<int>("point1"));
        }

        [Fact]
        public void TheTenthCoinStopsTheCharacter()
        {
            for (int i = 1; i <= 10; i++)
            {
                Assert.NotEqual(Vector2.Zero, Character.SGvelocity);
                Vector2 coin = Get<SpriteClass>("G" + i).SGposition;
                // A step with no keys on each coin's spot picks it up; ten coins at 50 each make
                // 500.
                StepFrom(coin.X, coin.Y);
            }
            Assert.Equal(500, Get<int>("point1"));
            Assert.Equal(Vector2.Zero, Character.SGvelocity);
            Vector2 stopped = Character.SGposition;
            // Once stopped, arrow keys no longer move the character.
            Step(Keys.Right);
            Step(Keys.Down);
            Assert.Equal(stopped, Character.SGposition);
        }

        [Fact]
        public void EscapeEndsTheGame()
        {
            bool exiting = false;
            game.Exiting += delegate { exiting = true; };
            keys.Add(Keys.Escape);
            // Escape is read through MonoGame's own frame here, not through Step.
            game.RunOneFrame();
            Assert.True(exiting);
        }

        [Fact]
        public void CollidesOnlyWhenTheFiguresOverlap()
        {
            Texture2D square = Get<Texture2D>("golden");
            SpriteClass a = new SpriteClass(square, new Vector2(0, 0), new Vector2(800, 600));
            // Squares that only meet at an edge 30 px apart do not collide, but a 1 px overlap at
            // (29, 29) does.
            Assert.False(a.Collides(new SpriteClass(square, new Vector2(30, 0), Vector2.Zero)));
            Assert.False(a.Collides(new SpriteClass(square, new Vector2(0, 30), Vector2.Zero)));
            Assert.True(a.Collides(new SpriteClass(square, new Vector2(29, 29), Vector2.Zero)));
        }

        [Fact]
        public void ABrickAndACoinInOneFrameOnlyBounce()
        {
            // Coin G5 at (140, 260) lies on the brick at (140, 290).
            StepFrom(140, 275);
            // The bounce happens, the score stays 0 and coin 5 stays in place.
            Assert.Equal(new Vector2(-2, -2), Character.SGvelocity);
            Assert.Equal(0, Get<int>("point1"));
            Assert.Equal(1, Get<int[]>("coinInPlace")[5]);
        }
    }
}
