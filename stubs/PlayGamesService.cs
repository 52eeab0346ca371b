// Stand-in for the play-games sign-in plug-in: Connect always signs in and sends PlayerConnectd back.
using UnityEngine;

public class PlayGamesService : MonoBehaviour
{
    public virtual void ConnectToPlaySertivce ()
    {
        gameObject.SendMessage("PlayerConnectd");
    }
}
