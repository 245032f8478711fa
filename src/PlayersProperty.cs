using UnityEngine;

namespace Shop
{
    public enum PlayerType { Ball }

    /// <summary>
    /// What kind of player this object is.
    /// </summary>
    public class PlayersProperty : MonoBehaviour {

        public PlayerType playerType;
    }
}
