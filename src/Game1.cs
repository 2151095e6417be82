/*
 * Runs a single-screen maze game on the XNA Game loop. One monster sprite moves through a field of
 * fixed bricks, reverses when it touches one, and collects coins for points. LoadContent loads the
 * textures and builds a SpriteClass collision object for every brick, every coin and the monster,
 * all at hard-coded coordinates. Update calls Use on the monster, runs one long else-if chain of
 * collision tests, and records pickups in the score fields and the coinInPlace slots. Draw
 * repaints the bricks and coin spots from its own copy of those coordinates, chooses each coin's
 * texture from coinInPlace, and shows a win bar and text once total reaches 500.
 */
namespace WindowsGame1
{
    using System;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Audio;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input;
    /// <summary>
    /// XNA calls Initialize, whose base call leads to LoadContent, and then calls Update and Draw
    /// each frame. Every texture and SpriteClass field stays null until LoadContent has run, so
    /// Update and Draw rely on that order.
    /// </summary>
    public class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Created in the constructor, before the graphics device exists, so the back-buffer height
        /// set there takes effect when the device is created.
        /// </summary>
        GraphicsDeviceManager graphics;
        /// <summary>
        /// Main batch for the bricks, the coin spots and the monster. LoadContent also registers it
        /// as a game service.
        /// </summary>
        SpriteBatch spriteBatch;
        /// <summary>
        /// Second batch, used only for the progress bar and the score text.
        /// </summary>
        SpriteBatch spriteBatch1;
        /// <summary>
        /// Batch used only for the win bar and the win text, which are drawn only once total is 500
        /// or more.
        /// </summary>
        SpriteBatch spriteBatchf;
        /// <summary>
        /// Font for the score line. Font1, Font2 and Fontf all load the same font asset.
        /// </summary>
        SpriteFont Font1;
        SpriteFont Font2;
        /// <summary>
        /// Font for the win text, which Draw renders at twice its size.
        /// </summary>
        SpriteFont Fontf;

        /// <summary>
        /// Monster texture. Draw puts the nogold texture in its place while SG1_state is 1.
        /// </summary>
        Texture2D SG;
        Texture2D B;
        Texture2D B1x20;
        Texture2D B1x2;
        Texture2D B3x1;
        Texture2D B1x6;
        Texture2D B1x5;
        Texture2D Bb;
        Texture2D Bb3x2;
        Texture2D Bb1x4;
        /// <summary>
        /// Coin texture, shared by all nineteen coin sprites G1 to G19.
        /// </summary>
        Texture2D golden;
        /// <summary>
        /// Drawn on a coin spot once its coin has been collected, and in place of the monster while
        /// SG1_state is 1.
        /// </summary>
        Texture2D NG;
        /// <summary>
        /// Progress bar sheet. Draw takes the fill strip from source rows 45 to 88 and the frame
        /// from rows 0 to 43, and FBar is used the same way.
        /// </summary>
        Texture2D pBar;
        Texture2D FBar;
        SoundEffect coin;
        SoundEffect change_position;
        SoundEffect crash_wall;
        SoundEffect state_change;
        SoundEffect Win1;
        /// <summary>
        /// The monster. It is the only sprite given a velocity, and the only one moved during play
        /// apart from collected coins.
        /// </summary>
        SpriteClass touchSprite;
        /// <summary>
        /// Wall and brick collision objects. Draw never reads their positions, so each one must
        /// keep the same coordinates that Draw paints its brick at.
        /// </summary>
        SpriteClass LBB1x20;
        SpriteClass RBB1x20;
        SpriteClass BB3x2_1;
        SpriteClass BB3x2_2;
        SpriteClass BBb3x1;
        SpriteClass BBb3x1_2;
        SpriteClass BBb3x1_3;
        SpriteClass BB1x4;
        SpriteClass LDBB1x1;
        SpriteClass LDBB1x1_1;
        SpriteClass LDBBb1x2_1;
        SpriteClass LDBBb1x2_2;
        SpriteClass LDBBb1x6;
        SpriteClass LDBBb1x5;
        SpriteClass LDBBb1x1;
        SpriteClass LDBBb3x1;
        SpriteClass LDBBb2x1_1;
        SpriteClass LDBBb2x1_2;
        SpriteClass LDBBb2x1_3;
        SpriteClass LDBBb2x1_4;
        SpriteClass LUBB1x1_1;
        SpriteClass LUBB1x1_2;
        SpriteClass RDBB1x1_1;
        SpriteClass RDBB1x1_2;
        SpriteClass RDBB1x1_3;
        SpriteClass RDBB1x1_4;
        SpriteClass RDBBb1x5;
        SpriteClass RDBBb1x6;
        SpriteClass RUBB3x2;
        SpriteClass RUBBb1x6;
        /// <summary>
        /// Coin collision objects. Coin Gn owns the coinInPlace slot with index n, for n from 1 to
        /// 19.
        /// </summary>
        SpriteClass G1;
        SpriteClass G2;
        SpriteClass G3;
        SpriteClass G4;
        SpriteClass G5;
        SpriteClass G6;
        SpriteClass G7;
        SpriteClass G8;
        SpriteClass G9;
        SpriteClass G10;
        SpriteClass G11;
        SpriteClass G12;
        SpriteClass G13;
        SpriteClass G14;
        SpriteClass G15;
        SpriteClass G16;
        SpriteClass G17;
        SpriteClass G18;
        SpriteClass G19;
        /// <summary>
        /// Has 21 slots, of which Update and Draw use only indices 1 to 19.
        /// </summary>
        int[] coinInPlace = new int[21];
        /// <summary>
        /// Starts at 0 and is only ever compared with 1. At 1, Draw shows the monster with the
        /// nogold texture, and Update sets it back to 0 when the monster touches either 3x2 block.
        /// </summary>
        int SG1_state = 0;
        /// <summary>
        /// Raised by 50 for each coin; point1 copies it after every pickup.
        /// </summary>
        int play1_score = 0;
        /// <summary>
        /// Also raised by 50 for each coin. Reaching 500, which takes ten of the nineteen coins,
        /// stops the monster and shows the win overlay.
        /// </summary>
        int total = 0;
        /// <summary>
        /// The value Draw prints in the score text and uses to size both the progress bar and the
        /// win bar.
        /// </summary>
        int point1 = 0;

        public Game1()
        {
            graphics = new GraphicsDeviceManager(this);
            // Only the height is set here; the width keeps the library default.
            graphics.PreferredBackBufferHeight = 600;
            // Every asset name passed to Content.Load in LoadContent is resolved relative to this
            // folder.
            Content.RootDirectory = "Content";
            IsMouseVisible = true;
            // Every coin slot starts at 1, a coin still in place. Draw picks the coin texture for a
            // non-zero slot and the nogold texture for a zero slot, which a collected coin leaves.
            for (int i = 0; i < 20; i++)
            {
                coinInPlace[i] = 1;
            }
        }


        protected override void Initialize()
        {

            // The base call is what leads XNA to call LoadContent, so removing it would leave
            // every sprite and texture null.
            base.Initialize();
        }


        protected override void LoadContent()
        {
            // Create a new SpriteBatch, which can be used to draw textures.

            spriteBatch = new SpriteBatch(GraphicsDevice);

            // Registers the main batch under its type, so any code that holds the game's Services
            // can look it up.
            Services.AddService(typeof(SpriteBatch), spriteBatch);
            // The bar sheets are loaded first because Draw reads their Width and Height to size
            // the bars.
            pBar = Content.Load<Texture2D>("Bar");
            FBar = Content.Load<Texture2D>("FBar");
            Font1 = Content.Load<SpriteFont>("Courier New");
            Font2 = Content.Load<SpriteFont>("Courier New");
            Fontf = Content.Load<SpriteFont>("Courier New");


            // The two extra batches let the score bar and the win overlay be begun and ended
            // separately from the maze batch.
            spriteBatch1 = new SpriteBatch(GraphicsDevice);
            spriteBatchf = new SpriteBatch(GraphicsDevice);

            // Each asset name must exist in the content folder, or Load throws and the game cannot
            // start.
            Bb = Content.Load<Texture2D>("Brickbat");
            B = Content.Load<Texture2D>("Brickbat2");
            B1x2 = Content.Load<Texture2D>("Brickbat1x2");
            B1x5 = Content.Load<Texture2D>("Brickbat1x5");
            B1x6 = Content.Load<Texture2D>("Brickbat1x6");
            B3x1 = Content.Load<Texture2D>("Brickbat3x1");
            B1x20 = Content.Load<Texture2D>("Brickbat1x20");
            Bb3x2 = Content.Load<Texture2D>("Brickbatb3x2");
            Bb1x4 = Content.Load<Texture2D>("Brickbatb1x4");
            SG = Content.Load<Texture2D>("monster");
            golden = Content.Load<Texture2D>("coin");
            NG = Content.Load<Texture2D>("nogold");


            // The monster starts at (35, 70) with velocity (2, 2). The viewport width and height
            // are passed as the third argument to every sprite built here.
            touchSprite = new SpriteClass(SG, new Vector2(35, 70), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            touchSprite.SGvelocity = new Vector2(2, 2);
            // The walls sit at x = 0 and x = 770 and use the 1x20 texture. Draw repeats every
            // brick position below, so any change here must be made in Draw as well.
            LBB1x20 = new SpriteClass(B1x20, new Vector2(0, 0), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            RBB1x20 = new SpriteClass(B1x20, new Vector2(770, 0), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            BB3x2_1 = new SpriteClass(Bb3x2, new Vector2(220, 300), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            BB3x2_2 = new SpriteClass(Bb3x2, new Vector2(400, 300), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            BBb3x1 = new SpriteClass(B3x1, new Vector2(470, 135), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            BBb3x1_2 = new SpriteClass(B3x1, new Vector2(500, 135), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            BBb3x1_3 = new SpriteClass(B3x1, new Vector2(530, 135), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            BB1x4 = new SpriteClass(Bb1x4, new Vector2(250, 35), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            LDBB1x1 = new SpriteClass(Bb, new Vector2(66, 500), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            LDBB1x1_1 = new SpriteClass(Bb, new Vector2(66, 436), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            LDBBb1x2_1 = new SpriteClass(B1x2, new Vector2(164, 430), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            LDBBb1x2_2 = new SpriteClass(B1x2, new Vector2(164, 460), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            LDBBb1x6 = new SpriteClass(B1x6, new Vector2(164, 535), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            LDBBb1x5 = new SpriteClass(B1x5, new Vector2(30, 360), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            LDBBb1x1 = new SpriteClass(B, new Vector2(140, 290), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            LDBBb3x1 = new SpriteClass(B3x1, new Vector2(190, 150), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            LDBBb2x1_1 = new SpriteClass(B1x2, new Vector2(30, 290), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            LDBBb2x1_2 = new SpriteClass(B1x2, new Vector2(30, 150), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            LDBBb2x1_3 = new SpriteClass(B1x2, new Vector2(130, 150), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            LDBBb2x1_4 = new SpriteClass(B1x2, new Vector2(80, 220), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            LUBB1x1_1 = new SpriteClass(Bb, new Vector2(140, 50), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            LUBB1x1_2 = new SpriteClass(Bb, new Vector2(30, 0), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            RDBB1x1_1 = new SpriteClass(Bb, new Vector2(564, 500), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            RDBB1x1_2 = new SpriteClass(Bb, new Vector2(564, 436), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            RDBB1x1_3 = new SpriteClass(Bb, new Vector2(665, 500), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            RDBB1x1_4 = new SpriteClass(Bb, new Vector2(665, 436), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            RDBBb1x5 = new SpriteClass(B1x5, new Vector2(380, 535), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            RDBBb1x6 = new SpriteClass(B1x6, new Vector2(594, 372), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            RUBB3x2 = new SpriteClass(Bb3x2, new Vector2(600, 135), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            RUBBb1x6 = new SpriteClass(B1x6, new Vector2(594, 63), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            // Coin positions. Each one matches the spot Draw uses for the same slot; for example,
            // G1 at (132, 450) pairs with coinInPlace[1], which Draw paints at (132, 450).
            G1 = new SpriteClass(golden, new Vector2(132, 450), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            G2 = new SpriteClass(golden, new Vector2(30, 325), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            G3 = new SpriteClass(golden, new Vector2(30, 450), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            G4 = new SpriteClass(golden, new Vector2(200, 20), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            G5 = new SpriteClass(golden, new Vector2(140, 260), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            G6 = new SpriteClass(golden, new Vector2(270, 270), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            G7 = new SpriteClass(golden, new Vector2(500, 100), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            G8 = new SpriteClass(golden, new Vector2(475, 228), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            G9 = new SpriteClass(golden, new Vector2(650, 100), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            G10 = new SpriteClass(golden, new Vector2(620, 335), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            G11 = new SpriteClass(golden, new Vector2(735, 250), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            G12 = new SpriteClass(golden, new Vector2(633, 435), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            G13 = new SpriteClass(golden, new Vector2(270, 500), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            G14 = new SpriteClass(golden, new Vector2(475, 500), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            G15 = new SpriteClass(golden, new Vector2(360, 380), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            G16 = new SpriteClass(golden, new Vector2(240, 180), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            G17 = new SpriteClass(golden, new Vector2(550, 280), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            G18 = new SpriteClass(golden, new Vector2(345, 540), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));
            G19 = new SpriteClass(golden, new Vector2(360, 300), new Vector2(graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height));


        }


        protected override void UnloadContent()
        {
        }

        /// <summary>
        /// Runs once per frame in a fixed order: the exit checks, Use on the monster, one collision
        /// branch, the SG1_state reset, and then the stop check.
        /// </summary>
        protected override void Update(GameTime gameTime)
        {
            // Either the gamepad's Back button or the Escape key asks the game to exit.
            if (GamePad.GetState(PlayerIndex.One).Buttons.Back == ButtonState.Pressed)
            {
                Exit();
            }

            if (Keyboard.GetState().IsKeyDown(Keys.Escape))
            {
                Exit();
            }


            // Use runs before the collision tests, so each test sees the monster's state after Use
            // has run.
            touchSprite.Use();
            // The two side walls head the same chain, so a wall hit and a maze-brick hit in the
            // same frame negate the velocity only once.
            if (touchSprite.Collides(LBB1x20))

                touchSprite.SGvelocity = -touchSprite.SGvelocity;


            else if (touchSprite.Collides(RBB1x20)) touchSprite.SGvelocity = -touchSprite.SGvelocity;

            else if (touchSprite.Collides(BB3x2_1))
            {
                // Every brick branch negates both velocity components, so (2, 2) becomes (-2, -2).
                // The monster goes back along the line it came in on rather than sliding along the
                // brick.
                touchSprite.SGvelocity = -touchSprite.SGvelocity;
            }
            else if (touchSprite.Collides(BB3x2_2))
            {
                touchSprite.SGvelocity = -touchSprite.SGvelocity;
            }
            else if (touchSprite.Collides(BBb3x1))
            {
                touchSprite.SGvelocity = -touchSprite.SGvelocity;
            }
            else if (touchSprite.Collides(BBb3x1_2))
            {
                touchSprite.SGvelocity = -touchSprite.SGvelocity;
            }
            else if (touchSprite.Collides(BBb3x1_3))
            {
                touchSprite.SGvelocity = -touchSprite.SGvelocity;
            }
            else if (touchSprite.Collides(BB1x4))
            {
                touchSprite.SGvelocity = -touchSprite.SGvelocity;
            }
            else if (touchSprite.Collides(LDBB1x1))
            {
                touchSprite.SGvelocity = -touchSprite.SGvelocity;
            }
            else if (touchSprite.Collides(LDBB1x1_1))
            {
                touchSprite.SGvelocity = -touchSprite.SGvelocity;
            }
            else if (touchSprite.Collides(LDBBb1x2_1))
            {
                touchSprite.SGvelocity = -touchSprite.SGvelocity;
            }
            else if (touchSprite.Collides(LDBBb1x2_2))
            {
                touchSprite.SGvelocity = -touchSprite.SGvelocity;
            }
            else if (touchSprite.Collides(LDBBb1x2_2))
            {
                touchSprite.SGvelocity = -touchSprite.SGvelocity;
            }
            else if (touchSprite.Collides(LDBBb1x6))
            {
                touchSprite.SGvelocity = -touchSprite.SGvelocity;
            }
            else if (touchSprite.Collides(LDBBb1x5))
            {
                touchSprite.SGvelocity = -touchSprite.SGvelocity;
            }
            else if (touchSprite.Collides(LDBBb1x1))
            {
                touchSprite.SGvelocity = -touchSprite.SGvelocity;
            }
            else if (touchSprite.Collides(LDBBb3x1))
            {
                touchSprite.SGvelocity = -touchSprite.SGvelocity;
            }
            else if (touchSprite.Collides(LDBBb2x1_1))
            {
                touchSprite.SGvelocity = -touchSprite.SGvelocity;
            }
            else if (touchSprite.Collides(LDBBb2x1_2))
            {
                touchSprite.SGvelocity = -touchSprite.SGvelocity;
            }
            else if (touchSprite.Collides(LDBBb2x1_3))
            {
                touchSprite.SGvelocity = -touchSprite.SGvelocity;
            }
            else if (touchSprite.Collides(LDBBb2x1_4))
            {
                touchSprite.SGvelocity = -touchSprite.SGvelocity;
            }
            else if (touchSprite.Collides(LUBB1x1_1))
            {
                touchSprite.SGvelocity = -touchSprite.SGvelocity;
            }
            else if (touchSprite.Collides(LUBB1x1_2))
            {
                touchSprite.SGvelocity = -touchSprite.SGvelocity;
            }
            else if (touchSprite.Collides(RDBB1x1_1))
            {
                touchSprite.SGvelocity = -touchSprite.SGvelocity;
            }
            else if (touchSprite.Collides(RDBB1x1_2))
            {
                touchSprite.SGvelocity = -touchSprite.SGvelocity;
            }
            else if (touchSprite.Collides(RDBB1x1_3))
            {
                touchSprite.SGvelocity = -touchSprite.SGvelocity;
            }
            else if (touchSprite.Collides(RDBB1x1_4))
            {
                touchSprite.SGvelocity = -touchSprite.SGvelocity;
            }
            else if (touchSprite.Collides(RDBBb1x5))
            {
                touchSprite.SGvelocity = -touchSprite.SGvelocity;
            }
            else if (touchSprite.Collides(RDBBb1x6))
            {
                touchSprite.SGvelocity = -touchSprite.SGvelocity;
            }
            else if (touchSprite.Collides(RUBB3x2))
            {
                touchSprite.SGvelocity = -touchSprite.SGvelocity;
            }
            else if (touchSprite.Collides(RUBBb1x6))
            {
                touchSprite.SGvelocity = -touchSprite.SGvelocity;
            }
            else if (touchSprite.Collides(G1))
            {
                // The coins come after every brick in this chain, so on a frame where the monster
                // touches both a brick and a coin, it only bounces and the coin stays where it is.
                // A collected coin is moved to (2000, 2000), far from every position set in
                // LoadContent.
                G1.SGposition = new Vector2(2000, 2000);
                // Each coin owns the coinInPlace slot with its own number (1 to 19). Draw reads
                // these slots to pick the texture for that coin's spot.
                coinInPlace[1] = 0;
                // Each coin adds 50 to both play1_score and total, so the two stay equal. For
                // example, after three coins both hold 150.
                play1_score += 50;
                total += 50;
                // Coin branches leave the velocity alone, so the monster carries on through a coin
                // rather than bouncing off it.
                point1 = play1_score;
            }
            else if (touchSprite.Collides(G2))
            {
                G2.SGposition = new Vector2(2000, 2000);
                coinInPlace[2] = 0;
                play1_score += 50;
                total += 50;
                point1 = play1_score;
            }
            else if (touchSprite.Collides(G3))
            {
                G3.SGposition = new Vector2(2000, 2000);
                coinInPlace[3] = 0;
                play1_score += 50;
                total += 50;
                point1 = play1_score;
            }
            else if (touchSprite.Collides(G4))
            {
                G4.SGposition = new Vector2(2000, 2000);
                coinInPlace[4] = 0;
                play1_score += 50;
                total += 50;
                point1 = play1_score;
            }
            else if (touchSprite.Collides(G5))
            {
                G5.SGposition = new Vector2(2000, 2000);
                coinInPlace[5] = 0;
                play1_score += 50;
                total += 50;
                point1 = play1_score;
            }
            else if (touchSprite.Collides(G6))
            {
                G6.SGposition = new Vector2(2000, 2000);
                coinInPlace[6] = 0;
                play1_score += 50;
                total += 50;
                point1 = play1_score;
            }
            else if (touchSprite.Collides(G7))
            {
                G7.SGposition = new Vector2(2000, 2000);
                coinInPlace[7] = 0;
                play1_score += 50;
                total += 50;
                point1 = play1_score;
            }
            else if (touchSprite.Collides(G8))
            {
                G8.SGposition = new Vector2(2000, 2000);
                coinInPlace[8] = 0;
                play1_score += 50;
                total += 50;
                point1 = play1_score;
            }
            else if (touchSprite.Collides(G9))
            {
                G9.SGposition = new Vector2(2000, 2000);
                coinInPlace[9] = 0;
                play1_score += 50;
                total += 50;
                point1 = play1_score;
            }
            else if (touchSprite.Collides(G10))
            {
                G10.SGposition = new Vector2(2000, 2000);
                coinInPlace[10] = 0;
                play1_score += 50;
                total += 50;
                point1 = play1_score;
            }
            else if (touchSprite.Collides(G11))
            {
                G11.SGposition = new Vector2(2000, 2000);
                coinInPlace[11] = 0;
                play1_score += 50;
                total += 50;
                point1 = play1_score;
            }
            else if (touchSprite.Collides(G12))
            {
                G12.SGposition = new Vector2(2000, 2000);
                coinInPlace[12] = 0;
                play1_score += 50;
                total += 50;

                point1 = play1_score;
            }
            else if (touchSprite.Collides(G13))
            {
                G13.SGposition = new Vector2(2000, 2000);
                coinInPlace[13] = 0;
                play1_score += 50;
                total += 50;
                point1 = play1_score;
            }
            else if (touchSprite.Collides(G14))
            {
                G14.SGposition = new Vector2(2000, 2000);
                coinInPlace[14] = 0;
                play1_score += 50;
                total += 50;
                point1 = play1_score;
            }
            else if (touchSprite.Collides(G15))
            {
                G15.SGposition = new Vector2(2000, 2000);
                coinInPlace[15] = 0;
                play1_score += 50;
                total += 50;
                point1 = play1_score;
            }
            else if (touchSprite.Collides(G16))
            {
                G16.SGposition = new Vector2(2000, 2000);
                coinInPlace[16] = 0;
                play1_score += 50;
                total += 50;
                point1 = play1_score;
            }
            else if (touchSprite.Collides(G17))
            {
                G17.SGposition = new Vector2(2000, 2000);
                coinInPlace[17] = 0;
                play1_score += 50;
                total += 50;
                point1 = play1_score;
            }
            else if (touchSprite.Collides(G18))
            {
                G18.SGposition = new Vector2(2000, 2000);
                coinInPlace[18] = 0;
                play1_score += 50;
                total += 50;
                point1 = play1_score;
            }
            else if (touchSprite.Collides(G19))
            {
                // This is the last branch. On a frame where nothing matches, the velocity, the
                // score and coinInPlace all stay unchanged.
                G19.SGposition = new Vector2(2000, 2000);
                coinInPlace[19] = 0;
                play1_score += 50;
                total += 50;
                point1 = play1_score;
            }


            // This test calls Collides on its own, outside the chain, so it still fires on frames
            // where an earlier branch has already bounced the monster off one of these same
            // blocks.
            if (SG1_state == 1 &&
                (touchSprite.Collides(BB3x2_1) || touchSprite.Collides(BB3x2_2))) SG1_state = 0;


            // total never decreases, so once it reaches 500 this zeroes the velocity again on
            // every later frame. For example, the tenth coin takes total from 450 to 500, and the
            // monster stops on that frame.
            if (total >= 500)
            {
                touchSprite.SGvelocity = Vector2.Zero;
            }
            // Lets XNA update any game components that have been registered with the game.
            base.Update(gameTime);

        }


        /// <summary>
        /// Draws every frame from the state Update leaves behind: the score fields, coinInPlace,
        /// SG1_state and the monster's position.
        /// </summary>
        protected override void Draw(GameTime gameTime)
        {
            // Clears the whole back buffer, so every element has to be drawn again each frame.
            GraphicsDevice.Clear(Color.CornflowerBlue);
            // For example, a point1 of 150 produces the text "P1:150point".
            string output = "P1:" + Convert.ToString(point1) + "point";
            string Foutput = "Win!!";

            // Half the measured size of each string is passed as its origin, so the text is
            // centred on its position instead of starting there.
            Vector2 FontOrigin = Font1.MeasureString(output) / 2;
            Vector2 FontOriginf = Fontf.MeasureString(Foutput) / 2;
            Vector2 scorePosition = new Vector2(700, 30);
            // The centre of the viewport, raised by 20 pixels.
            Vector2 FscorePosition = new Vector2(graphics.GraphicsDevice.Viewport.Width / 2, graphics.GraphicsDevice.Viewport.Height / 2 - 20);

            // The three batches are begun in the order win overlay, maze, bar, and ended in that
            // same order. Under the default deferred sort, each batch sends its sprites only when
            // it ends, so each later batch paints over the earlier ones.
            spriteBatchf.Begin();
            // This is the same test as the stop check in Update, so the overlay appears on the
            // frame the monster stops.
            if (total >= 500)
            {
                // The centre of the window's client area. Each bar layer is shifted left by half
                // the texture width and up by half the full texture height, while being drawn only
                // 22 pixels tall.
                int x = Window.ClientBounds.Width / 2;
                int y = Window.ClientBounds.Height / 2;
                // FBar is drawn in three passes: a gray base from source rows 45 to 88, a green
                // fill from the same strip, and the frame from rows 0 to 43 on top. Each 44-row
                // source strip is squeezed into 22 destination rows.
                spriteBatchf.Draw(FBar,
                    new Rectangle(x - FBar.Width / 2, y - FBar.Height / 2, FBar.Width, 22),
                    new Rectangle(0, 45, FBar.Width, 44), Color.Gray);
                // The fill width is FBar.Width times point1 divided by 500. For example, exactly
                // 500 points gives the full width. The double cast keeps the division from
                // truncating to 0 as integer division would.
                spriteBatchf.Draw(FBar,
                new Rectangle(x - FBar.Width / 2, y - FBar.Height / 2, (int)(FBar.Width * ((double)point1 / 500)), 22),
                new Rectangle(0, 45, FBar.Width, 44), Color.Green);
                spriteBatchf.Draw(FBar,
                    new Rectangle(x - FBar.Width / 2, y - FBar.Height / 2, FBar.Width, 22),
                    new Rectangle(0, 0, FBar.Width, 44), Color.White);
                // The win text is drawn at twice the font's size, centred on FscorePosition
                // through FontOriginf.
                spriteBatchf.DrawString(Fontf, Foutput, FscorePosition, Color.White, 0, FontOriginf, 2.0f, SpriteEffects.None, .0f);

            }

            // This batch is begun while spriteBatchf is still open. That works because each
            // SpriteBatch instance keeps its own Begin and End state.
            spriteBatch.Begin();
            Vector2 position = new Vector2(0, 0);

            // Bricks are painted at literal positions that copy LoadContent's. The tint colour
            // changes only how a brick looks and has no effect on collision.
            spriteBatch.Draw(B1x20, position, Color.Red);

            position = new Vector2(770, 0);
            spriteBatch.Draw(B1x20, position, Color.Red);

            position = new Vector2(220, 300);
            spriteBatch.Draw(Bb3x2, position, Color.Orange);

            position = new Vector2(400, 300);
            spriteBatch.Draw(Bb3x2, position, Color.Black);

            position = new Vector2(470, 135);
            spriteBatch.Draw(B3x1, position, Color.Green);
            position = new Vector2(500, 135);
            spriteBatch.Draw(B3x1, position, Color.Yellow);
            position = new Vector2(530, 135);
            spriteBatch.Draw(B3x1, position, Color.Red);
            position = new Vector2(250, 35);
            spriteBatch.Draw(Bb1x4, position, Color.White);
            position = new Vector2(66, 500);
            spriteBatch.Draw(Bb, position, Color.Orange);
            position = new Vector2(66, 436);
            spriteBatch.Draw(Bb, position, Color.GreenYellow);
            position = new Vector2(164, 430);
            spriteBatch.Draw(B1x2, position, Color.Pink);
            position = new Vector2(164, 460);
            spriteBatch.Draw(B1x2, position, Color.Red);
            position = new Vector2(164, 535);
            spriteBatch.Draw(B1x6, position, Color.Orange);
            position = new Vector2(30, 360);
            spriteBatch.Draw(B1x5, position, Color.Yellow);
            position = new Vector2(140, 290);
            spriteBatch.Draw(B, position, Color.Orange);
            position = new Vector2(190, 150);
            spriteBatch.Draw(B3x1, position, Color.Orange);
            position = new Vector2(30, 290);
            spriteBatch.Draw(B1x2, position, Color.Orange);
            position = new Vector2(30, 150);
            spriteBatch.Draw(B1x2, position, Color.Orange);
            position = new Vector2(130, 150);
            spriteBatch.Draw(B1x2, position, Color.Orange);
            position = new Vector2(80, 220);
            spriteBatch.Draw(B1x2, position, Color.Orange);
            position = new Vector2(140, 50);
            spriteBatch.Draw(Bb, position, Color.Orange);
            position = new Vector2(30, 0);
            spriteBatch.Draw(Bb, position, Color.Orange);
            position = new Vector2(564, 500);
            spriteBatch.Draw(Bb, position, Color.Green);
            position = new Vector2(564, 436);
            spriteBatch.Draw(Bb, position, Color.SkyBlue);
            position = new Vector2(665, 500);
            spriteBatch.Draw(Bb, position, Color.Green);
            position = new Vector2(665, 436);
            spriteBatch.Draw(Bb, position, Color.GreenYellow);
            position = new Vector2(380, 535);
            spriteBatch.Draw(B1x5, position, Color.Orange);
            position = new Vector2(594, 372);
            spriteBatch.Draw(B1x6, position, Color.Plum);
            position = new Vector2(600, 135);
            spriteBatch.Draw(Bb3x2, position, Color.CornflowerBlue);
            position = new Vector2(594, 63);
            spriteBatch.Draw(B1x6, position, Color.Plum);

            // Each coin spot shows the coin texture while its coinInPlace slot is non-zero,
            // otherwise the nogold texture. The colour argument only tints the coin texture.
            position = new Vector2(132, 450);

            if (coinInPlace[1] != 0)
                spriteBatch.Draw(golden, position, Color.White);
            else { spriteBatch.Draw(NG, position, Color.White); }
            position = new Vector2(30, 325);
            if (coinInPlace[2] != 0) spriteBatch.Draw(golden, position, Color.White);
            else { spriteBatch.Draw(NG, position, Color.White); }
            position = new Vector2(30, 450);
            if (coinInPlace[3] != 0) spriteBatch.Draw(golden, position, Color.White);
            else { spriteBatch.Draw(NG, position, Color.White); }
            position = new Vector2(200, 20);
            if (coinInPlace[4] != 0) spriteBatch.Draw(golden, position, Color.White);
            else { spriteBatch.Draw(NG, position, Color.White); }
            position = new Vector2(140, 260);
            if (coinInPlace[5] != 0) spriteBatch.Draw(golden, position, Color.White);
            else { spriteBatch.Draw(NG, position, Color.White); }
            position = new Vector2(270, 270);
            if (coinInPlace[6] != 0) spriteBatch.Draw(golden, position, Color.White);
            else { spriteBatch.Draw(NG, position, Color.White); }
            position = new Vector2(500, 100);
            if (coinInPlace[7] != 0) spriteBatch.Draw(golden, position, Color.White);
            else { spriteBatch.Draw(NG, position, Color.White); }
            position = new Vector2(475, 228);
            if (coinInPlace[8] != 0) spriteBatch.Draw(golden, position, Color.White);
            else { spriteBatch.Draw(NG, position, Color.White); }
            position = new Vector2(650, 100);
            if (coinInPlace[9] != 0) spriteBatch.Draw(golden, position, Color.White);
            else { spriteBatch.Draw(NG, position, Color.White); }
            position = new Vector2(620, 335);
            if (coinInPlace[10] != 0) spriteBatch.Draw(golden, position, Color.White);
            else { spriteBatch.Draw(NG, position, Color.White); }
            position = new Vector2(735, 250);
            if (coinInPlace[11] != 0) spriteBatch.Draw(golden, position, Color.White);
            else { spriteBatch.Draw(NG, position, Color.White); }
            position = new Vector2(633, 435);
            if (coinInPlace[12] != 0) spriteBatch.Draw(golden, position, Color.White);
            else { spriteBatch.Draw(NG, position, Color.White); }
            position = new Vector2(270, 500);
            if (coinInPlace[13] != 0) spriteBatch.Draw(golden, position, Color.White);
            else { spriteBatch.Draw(NG, position, Color.White); }
            position = new Vector2(475, 500);
            if (coinInPlace[14] != 0) spriteBatch.Draw(golden, position, Color.White);
            else { spriteBatch.Draw(NG, position, Color.White); }
            position = new Vector2(360, 380);
            if (coinInPlace[15] != 0) spriteBatch.Draw(golden, position, Color.White);
            else { spriteBatch.Draw(NG, position, Color.White); }
            position = new Vector2(240, 180);
            // Coins 16 to 18 are tinted red and coin 19 pale violet red while they are still in
            // place; every collected spot shows the nogold texture in white.
            if (coinInPlace[16] != 0) spriteBatch.Draw(golden, position, Color.Red);
            else { spriteBatch.Draw(NG, position, Color.White); }
            position = new Vector2(550, 280);
            if (coinInPlace[17] != 0) spriteBatch.Draw(golden, position, Color.Red);
            else { spriteBatch.Draw(NG, position, Color.White); }
            position = new Vector2(345, 540);
            if (coinInPlace[18] != 0) spriteBatch.Draw(golden, position, Color.Red);
            else { spriteBatch.Draw(NG, position, Color.White); }
            position = new Vector2(360, 300);
            if (coinInPlace[19] != 0) spriteBatch.Draw(golden, position, Color.PaleVioletRed);
            else { spriteBatch.Draw(NG, position, Color.White); }
            // The monster is drawn last in this batch, at touchSprite's current position, so under
            // deferred sorting it appears over the bricks and coin spots.
            if (SG1_state == 1) spriteBatch.Draw(NG, touchSprite.SGposition, Color.White); else spriteBatch.Draw(SG, touchSprite.SGposition, Color.White);

            // This batch is also begun while the other two are still open, and it is the last one
            // ended, so the bar and the score text end up on top.
            spriteBatch1.Begin();
            // The progress bar is centred around (270, 500) and uses the same three layers as the
            // win bar, with the fill scaled to point1 divided by 1500. For example, 750 points
            // fills half the width, and the 500-point win fills a third.
            spriteBatch1.Draw(pBar,
                new Rectangle(270 - pBar.Width / 2, 500 - pBar.Height / 2, pBar.Width, 22),
                new Rectangle(0, 45, pBar.Width, 44), Color.AliceBlue);
            spriteBatch1.Draw(pBar,
                new Rectangle(270 - pBar.Width / 2, 500 - pBar.Height / 2, (int)(pBar.Width * ((double)point1 / 1500)), 22),
                new Rectangle(0, 45, pBar.Width, 44), Color.Green);
            spriteBatch1.Draw(pBar,
                new Rectangle(270 - pBar.Width / 2, 500 - pBar.Height / 2, pBar.Width, 22),
                new Rectangle(0, 0, pBar.Width, 44), Color.White);
            // The layer depth of 0.5 has no effect under the default deferred sort, which keeps
            // the order of the draw calls.
            spriteBatch1.DrawString(Font1, output, scorePosition, Color.White, 0, FontOrigin, 1.0f, SpriteEffects.None, 0.5f);



            // Ending the batches sends their sprites to the device in this order, which sets the
            // final layering: win overlay first, then the maze, coins and monster, then the bar
            // and the score.
            spriteBatchf.End();
            spriteBatch.End();
            spriteBatch1.End();
            // Lets XNA draw any drawable game components after this method's own batches.
            base.Draw(gameTime);
        }
    }
}
