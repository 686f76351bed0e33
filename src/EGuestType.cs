/// <summary>
/// Which server a connection is to; as an int, 0 is the main server.
/// </summary>
public enum EGuestType
{
    Type_MainServer = 0,
    Type_Ladder,
}
