// Plain stand-in for the game platform's sign-in and billing service (see README.md): no platform
// is reached, so nobody is signed in and a pay request answers unpaid.
using UnityEngine;

public class QQGameWebSocket
{
    public static QQGameWebSocket Instance = new QQGameWebSocket();

    public string Key
    {
        get { return ""; }
    }

    public string Pfkey
    {
        get { return ""; }
    }

    public string Openid
    {
        get { return ""; }
    }

    public void ExitGame()
    {
        Application.Quit();
    }

    /// <summary>
    /// No payment is made: the request answers unpaid.
    /// </summary>
    public void Req_pay(string param_url)
    {
        Debug.Log("### QQGameWebSocket.Req_pay unpaid: " + param_url);
    }
}
