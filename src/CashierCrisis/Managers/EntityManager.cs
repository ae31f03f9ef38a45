/*
 * Acts as an XNA drawable game component, so the framework calls its Update and Draw each frame.
 * It updates entities in the order they were added and draws them all within one sprite batch.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using CashierCrisis.Entities;

namespace CashierCrisis.Managers
{
    /// <summary>
    /// updates and draws every entity in the game
    /// </summary>
    public class EntityManager : DrawableGameComponent
    {
        private List<Entity> _entities = new List<Entity>();
        private SpriteBatch _spriteBatch;

        /// <summary>
        /// The sprite batch is created from the game's graphics device at construction, so that
        /// device must already exist.
        /// </summary>
        public EntityManager(Game game) : base(game)
        {
            _spriteBatch = new SpriteBatch(game.GraphicsDevice);
        }

        public void AddEntity(Entity entity)
        {
            _entities.Add(entity);
        }

        public override void Update(GameTime gameTime)
        {
            for (int i = 0; i < _entities.Count; i++)
            {
                _entities[i].Update(gameTime);
            }
        }

        public override void Draw(GameTime gameTime)
        {
            // A single Begin and End pair wraps every entity draw, so components draw straight
            // into this batch. A SpriteBatch.Draw call outside that pair throws.
            _spriteBatch.Begin();
            for (int i = 0; i < _entities.Count; i++)
            {
                _entities[i].Draw(_spriteBatch);
            }
            _spriteBatch.End();
        }
    }
}
