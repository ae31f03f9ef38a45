using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using CashierCrisis.Managers;
using CashierCrisis.Entities;
using CashierCrisis.Scenes;
using CashierCrisis.Graphs;

using CashierCrisis.Core;

using CashierCrisis.UserInterface;

namespace CashierCrisis
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public class CashierGame : Game
    {
        GraphicsDeviceManager graphics;

        /* scene, ui and entity managers */
        private SceneManager sceneManager;
        private UIManager uiManager;
        private EntityManager entityManager;
        private InputManager inputManager;
        private FontManager fontManager;

        /* graphic operation managers */
        private SpriteBatch spriteBatch;

        /* sprite fonts */
        private SpriteFont defaultFont;

        /* Sparse Graph Pathing */
        private SparseGraph<PathNode, GraphEdge> graph;

        /* local instance */
        private static CashierGame _instance;

        /// <summary>
        /// CashierGame game class constructor
        /// </summary>
        public CashierGame()
        {
            graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";

            /* add game components */
            Components.Add(new GamerServicesComponent(this));
        }

        private void GraphUnitTest()
        {
            Log.WriteLine(LogCategory.General, "---Graph Test Start---");

            PathNode node0 = new PathNode(Vector2.Zero);
            node0.Index = 0;

            PathNode node1 = new PathNode(new Vector2(100, 0));
            node1.Index = 1;

            PathNode node2 = new PathNode(new Vector2(200, 0));
            node2.Index = 2;

            GraphEdge edge0 = new GraphEdge(0, 1, 1.0);
            GraphEdge edge1 = new GraphEdge(1, 2, 1.0);

            /* add nodes */
            graph.AddNode(node0);
            graph.AddNode(node1);
            graph.AddNode(node2);
            /* add edges */
            graph.AddEdge(edge0);
            graph.AddEdge(edge1);

            /* Test Values */
            Log.WriteLine(
                LogCategory.General, 
                String.Format("Graph Node Count {0}", graph.NodeCount.ToString()));

            Log.WriteLine(
                LogCategory.General,
                String.Format("Contains Index {0}:{1}", 
                    node0.Index.ToString(), 
                    graph.ContainsNode(node0.Index).ToString()));

            Log.WriteLine(
                LogCategory.General,
                String.Format("Get Edge Cost :{0}", graph.GetEdge(0, 1).Cost.ToString()));

            AStarGraphSearch<PathNode, GraphEdge> search = 
                new AStarGraphSearch<PathNode, GraphEdge>(graph, 0, 2, new HeuristicEuclid());

            List<int> path = search.PathToTarget();

            for(int i = 0; i < path.Count; i++)
            {
                Log.WriteLine(LogCategory.General, String.Format("Path Node Index: {0} ", path[i].ToString()));
            }

            foreach (GraphEdge edge in graph.Edges())
            {
                Log.WriteLine(
                    LogCategory.General,
                    String.Format(" Edge From:{0} To:{1}", edge.From, edge.To));
            }

            /* test path planner */
            PathPlanner.Graph = graph;
            List<Vector2> pathPlanPositions = PathPlanner.CreatePathToPosition(Vector2.Zero, new Vector2(200, 0));

            for (int i = 0; i < pathPlanPositions.Count; i++)
            {
                Log.WriteLine(
                    LogCategory.General,
                    pathPlanPositions[i].ToString());
            }

            Log.WriteLine(LogCategory.General, String.Format("Total Cost {0}", search.CostToTarget.ToString()));
            Log.WriteLine(LogCategory.General, "---Graph Test End---");
        }

        private void GraphUnitTestTwo()
        {
            Log.WriteLine(LogCategory.General, "---Graph Test 2 Start---");
            GraphGenerator generator = new GraphGenerator(1280, 720, 15, 15);
            graph = generator.Graph;
            PathPlanner.Graph = graph;

            Log.WriteLine(LogCategory.General, String.Format("Graph Node Count {0}", graph.NodeCount.ToString()));

            foreach (GraphEdge edge in graph.Edges())
            {
                Log.WriteLine(
                    LogCategory.General,
                    String.Format(" Edge From:{0} To:{1}", edge.From, edge.To));
            }

            Log.WriteLine(LogCategory.General, "---Graph Test 2 End---");
        }

        /// <summary>
        /// Initializes cashier game
        /// </summary>
        protected override void Initialize()
        {
            /* set resolution to 1280 x 720 */
            SetScreen(1280, 720, false);

            /* instantiate game managers */
            sceneManager = new SceneManager(this);
            uiManager = new UIManager(this);
            entityManager = new EntityManager(this);
            inputManager = new InputManager(this);
            fontManager = new FontManager();

            base.Initialize();
        }

        /// <summary>
        /// LoadContent will be called once per game and is the place to load
        /// all of your content.
        /// </summary>
        protected override void LoadContent()
        {
            // Create a new SpriteBatch, which can be used to draw textures.
            spriteBatch = new SpriteBatch(GraphicsDevice);
            defaultFont = Content.Load<SpriteFont>("Fonts\\DefaultFont");
            fontManager.AddFont(defaultFont, "Default");

            CustomerSpriteContent.LoadContent(Content);


            /* add service managers */
            Services.AddService(typeof(SceneManager), sceneManager);
            Services.AddService(typeof(UIManager), uiManager);
            Services.AddService(typeof(EntityManager), entityManager);
            Services.AddService(typeof(FontManager), fontManager);
            Services.AddService(typeof(InputManager), inputManager);


            /* add components */
            Components.Add(sceneManager);
            Components.Add(uiManager);
            Components.Add(entityManager);
            Components.Add(inputManager);

            GraphGenerator generator = new GraphGenerator(1280, 720, 20, 20);
            graph = generator.Graph;
            PathPlanner.Graph = graph;

            uiManager.AddUserInterface("MainMenu", new MainMenuUI(this));
            uiManager.AddUserInterface("Start", new PressStartUI(this));
            uiManager.AddUserInterface("Exit", new ExitGameUI(this));
            uiManager.AddUserInterface("Pause", new PauseUI(this));
            uiManager.AddUserInterface("Stage", new StageUI(this));
            uiManager.AddUserInterface("Graph", new GraphDisplayUI(this));
            uiManager.AddUserInterface("Help", new HelpUI(this));

            /* instantiate game scenes */
            sceneManager.AddScene("MainMenu", new MainMenuScene(this) );
            sceneManager.AddScene("Play", new PlayScene(this));
            sceneManager.AddScene("Help", new HelpScene(this));

            /* set start scene */
            sceneManager.ChangeScene("MainMenu");

            /* start user interface */
            uiManager.PushUserInterface("Start");

        }


        /// <summary>
        /// UnloadContent will be called once per game and is the place to unload
        /// all content.
        /// </summary>
        protected override void UnloadContent()
        {
        }

        /// <summary>
        /// Allows the game to run logic such as updating the world,
        /// checking for collisions, gathering input, and playing audio.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Update(GameTime gameTime)
        {
            if (GamePad.GetState(PlayerIndex.One).Buttons.Back == ButtonState.Pressed || Keyboard.GetState().IsKeyDown(Keys.Escape))
                Exit();

            /* Fullscreen Debug */
            if(Keyboard.GetState().IsKeyDown(Keys.F))
            {
                graphics.ToggleFullScreen();
            }

            base.Update(gameTime);
        }

        /// <summary>
        /// This is called when the game should draw itself.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.White);

            base.Draw(gameTime);
        }

        /// <summary>
        /// Sets game screen width and height and fullscreen rendering mode
        /// </summary>
        /// <param name="width">Screen Width in pixels</param>
        /// <param name="height">Screen Height in pixels</param>
        /// <param name="fullScreen">whether or not to set the screen to fullscreen</param>
        public void SetScreen(int width, int height, bool fullScreen)
        {
            graphics.PreferredBackBufferWidth = width;
            graphics.PreferredBackBufferHeight = height;
            graphics.IsFullScreen = fullScreen;

            /* define screen rectangle */
            Rectangle screenRect = new Rectangle(0, 0, width, height);

            /* set global parameter for screen bounds */
            Parameters.SetParam("ScreenRect", screenRect);
            Parameters.SetParam("MenuSlot1", new Vector2(width / 2 - 120, height / 2));

            graphics.ApplyChanges();
        }

        static void Main(string[] args)
        {
            using (CashierGame game = new CashierGame())
            {
                /* set instance reference */
                _instance = game;
                game.Run();
            }
        }

        /// <summary>
        /// Singleton instance for the game class
        /// </summary>
        public static CashierGame Instance
        {
            get { return _instance; }
        }
    }
}
