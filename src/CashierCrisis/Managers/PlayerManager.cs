/*
 * A lazily created shared holder that records which controller counts as player one, with
 * PlayerIndex.One as the default.
 */
using Microsoft.Xna.Framework;

namespace CashierCrisis.Managers
{
    public class PlayerManager
    {
        public PlayerIndex PlayerOne
        {
            set
            {
                _playerOne = value;
            }
            get
            {
                return _playerOne;
            }

        }

        static PlayerManager _instance;
        PlayerIndex _playerOne = PlayerIndex.One;


        public static PlayerManager Instance
        {
            get
            {
                // The shared instance is created on first access. Because the constructor is
                // public, separate instances can also exist beside it, each with its own
                // PlayerOne.
                if(_instance == null)
                {
                    _instance = new PlayerManager();
                }
                return _instance;
            }
        }

        public PlayerManager()
        {

        }
    }
}
