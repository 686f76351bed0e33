/// <summary>
/// The address family a server's host name resolves to.
/// </summary>
public enum IPProtocol
{
    TypeIPv4,
    TypeIPv6,
}
