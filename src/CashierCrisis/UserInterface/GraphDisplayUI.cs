/*
 * Overlays the path graph as a debug view by drawing a 6 by 6 square centered on each node: blue
 * for valid nodes, red for invalid ones. A new press of G removes the view from the UI stack.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using CashierCrisis.Graphs;

namespace CashierCrisis.UserInterface
{
    /// <summary>
    /// draws every node of the path graph, the invalid ones in red
    /// </summary>
    public class GraphDisplayUI : UI
    {
        private Texture2D _pixel;

        public GraphDisplayUI(Game game) : base(game)
        {
            // A 1 by 1 white texture, stretched to each rectangle and tinted by the draw color,
            // gives solid squares without a loaded asset.
            _pixel = new Texture2D(game.GraphicsDevice, 1, 1);
            _pixel.SetData(new Color[] { Color.White });
        }

        public override void Update(GameTime gameTime)
        {
            base.Update(gameTime);

            // IsNewKeyPress ignores a key that is held down, so holding G pops the stack once
            // rather than on every frame.
            if (Input.IsNewKeyPress(Keys.G))
                UIManager.PopUserInterface();
        }

        public override void Draw(SpriteBatch spriteBatch)
        {
            var graph = PathPlanner.Graph;
            for (int i = 0; i < graph.NodeCount; i++)
            {
                Vector2 position = graph.Nodes[i].Position;
                Color color = graph.ContainsNode(i) ? Color.Blue : Color.Red;
                // Offsetting by 3 centers the square on the node: a node at (100, 50) fills x 97
                // to 102 and y 47 to 52.
                spriteBatch.Draw(_pixel, new Rectangle((int)position.X - 3, (int)position.Y - 3, 6, 6), color);
            }
            base.Draw(spriteBatch);
        }
    }
}
