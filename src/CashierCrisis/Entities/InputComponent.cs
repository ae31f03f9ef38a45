/*
 * Moves its entity's position by a fixed step each update for every held arrow key or
 * left-thumbstick direction, reading input through the InputManager service. Entity must be
 * assigned before Update, since each move writes to Entity.Position.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;

using CashierCrisis.Managers;

namespace CashierCrisis.Entities
{
    public class InputComponent : Component
    {
        private InputManager input;
        public int MovementSpeed { get; set; }
        private readonly float COS_SIN_45;

        public InputComponent(string name)
            : base(name)
        {
            // The InputManager must already be registered as a game service, which
            // CashierGame.LoadContent does; otherwise the cast leaves input null.
            input = CashierGame.Instance.Services.GetService(typeof(InputManager)) as InputManager;
            MovementSpeed = 7;
            COS_SIN_45 = (float)Math.Cos(45.0);
        }

        public void MoveUp()
        {
            // Screen Y grows downward in XNA, so moving up subtracts.
            Entity.Position.Y -= COS_SIN_45*MovementSpeed;
        }

        public void MoveDown()
        {
            Entity.Position.Y += COS_SIN_45*MovementSpeed;
        }

        public void MoveLeft()
        {
            Entity.Position.X -= COS_SIN_45*MovementSpeed;
        }

        public void MoveRight()
        {
            Entity.Position.X += COS_SIN_45*MovementSpeed;
        }

        /// <summary>
        /// Each key is checked on its own, so opposite keys cancel out and two perpendicular keys
        /// move diagonally, with each axis getting the full step.
        /// </summary>
        public void UpdateKeyboardInput()
        {
            if(input.IsKeyPressed(Keys.Up))
            {
                MoveUp();
            }
            if (input.IsKeyPressed(Keys.Down))
            {
                MoveDown();
            }
            if (input.IsKeyPressed(Keys.Left))
            {
                MoveLeft();
            }
            if (input.IsKeyPressed(Keys.Right))
            {
                MoveRight();
            }
        }

        /// <summary>
        /// Keyboard moves are applied before thumbstick moves, so holding a key and the matching
        /// stick direction moves twice in one update.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            UpdateKeyboardInput();

            if(input.IsButtonPressed(Buttons.LeftThumbstickUp))
            {
                MoveUp();
            }
            if (input.IsButtonPressed(Buttons.LeftThumbstickLeft))
            {
                MoveLeft();
            }
            if (input.IsButtonPressed(Buttons.LeftThumbstickRight))
            {
                MoveRight();
            }
            if (input.IsButtonPressed(Buttons.LeftThumbstickDown))
            {
                MoveDown();
            }
        }

        public override void OnAttached(Entity entity)
        {
            base.OnAttached(entity);   
        }
    }
}
