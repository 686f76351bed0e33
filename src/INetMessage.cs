// 消息
public interface IMessage
{
}

// 回复消息
public interface IResponse : IMessage
{
    int RpcId { get; set; }
}

/// <summary>
/// Minimal reply carrying only an RpcId auto-property, with no other fields.
/// </summary>
public class ResponseMessage : IResponse
{
    public int RpcId { get; set; } 
}
