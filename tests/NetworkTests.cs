/*
 * Tests the network layer: the id-prefixed protobuf codec, the packer and JSON helpers, and the
 * TCP client behind the NetWorkHelper singleton. Messages are encoded as a two-byte id followed by
 * protobuf bytes, and on the wire each message also carries a base-128 length prefix built here by
 * Frame. The TCP tests connect the singleton to a loopback listener and act as the peer; because
 * the singleton and its callbacks are shared, Dispose closes the connection and clears IsTiShen.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using ProtoBuf;
using Shark;
using Xunit;

/// <summary>
/// Registered as message id 300 in the test constructors.
/// </summary>
[ProtoContract]
public class TestMessage
{
    [ProtoMember(1)]
    public int Id { get; set; }
    [ProtoMember(2)]
    public string Text { get; set; }
}

/// <summary>
/// EndInit sets Ended, so tests can see whether a deserializer calls it; this type is never given
/// an id.
/// </summary>
public class InitializedMessage : ISupportInitialize
{
    public string Text { get; set; }
    public bool Ended { get; set; }
    public void BeginInit() { }
    public void EndInit() { Ended = true; }
}

public class CodecTests : EngineTest
{
    public CodecTests()
    {
        // Registration must come before any Encode or Decode of TestMessage.
        new ProtoNetSerializeHelper().RegisterIDName(300, typeof(TestMessage));
    }

    [Fact]
    public void EncodeWritesTheIdThenTheBodyAndDecodeReadsItBack()
    {
        var msg = new TestMessage { Id = 7, Text = "hello" };
        byte[] bytes = ProtoNetSerializeHelper.Encode(msg);
        // The id is written high byte first: 1 * 256 + 44 = 300, and the rest is the plain
        // protobuf body.
        Assert.Equal(new byte[] { 1, 44 }, new[] { bytes[0], bytes[1] });
        Assert.Equal(ProtobufHelper.ToBytes(msg), bytes[2..]);
        var back = (TestMessage)ProtoNetSerializeHelper.Decode(bytes, bytes.Length);
        Assert.Equal(7, back.Id);
        Assert.Equal("hello", back.Text);
    }

    [Fact]
    public void TheBufferOverloadReusesABigEnoughBuffer()
    {
        var helper = new ProtoNetSerializeHelper();
        var msg = new TestMessage { Id = 1, Text = "abc" };
        byte[] big = new byte[64];
        int len;
        // A buffer big enough is returned as it is, with len giving the used bytes; one too small
        // is replaced by a new array exactly len long.
        Assert.Same(big, helper.Encode(msg, big, out len));
        Assert.Equal(ProtoNetSerializeHelper.Encode(msg), big[..len]);
        byte[] small = new byte[2];
        byte[] grown = helper.Encode(msg, small, out len);
        Assert.NotSame(small, grown);
        Assert.Equal(len, grown.Length);
    }

    [Fact]
    public void AnUnregisteredMessageGivesNullAndALogLine()
    {
        int len;
        // Encoding an unregistered type returns null and logs its name; decoding bytes whose id
        // has no type also returns null.
        Assert.Null(new ProtoNetSerializeHelper().Encode(new InitializedMessage(), new byte[16], out len));
        Assert.Contains("Unregistered Message InitializedMessage", Log);
        Assert.Null(ProtoNetSerializeHelper.Decode(new byte[] { 0x7F, 0x7F }, 2));
    }

    [Fact]
    public void DisabledMessagesAreChecked()
    {
        var msg = new TestMessage();
        // CheckMsg is true only while the message's id is on the disabled list, and
        // ClearDisableMsg empties that list.
        Assert.False(ProtoNetSerializeHelper.CheckMsg(msg));
        ProtoNetSerializeHelper.AddDisableMsg(300);
        Assert.True(ProtoNetSerializeHelper.CheckMsg(msg));
        ProtoNetSerializeHelper.ClearDisableMsg();
        Assert.False(ProtoNetSerializeHelper.CheckMsg(msg));
    }

    [Fact]
    public void PackerRoundTripsThroughBytesAndText()
    {
        IMessagePacker packer = new ProtobufPacker();
        var msg = new TestMessage { Id = 3, Text = "x" };
        byte[] bytes = packer.SerializeToByteArray(msg);
        Assert.Equal("x", packer.DeserializeFrom<TestMessage>(bytes).Text);
        byte[] padded = new byte[bytes.Length + 4];
        // The body starts 2 bytes into a larger array, so the offset and length overloads must
        // read only that slice.
        bytes.CopyTo(padded, 2);
        Assert.Equal(3, ((TestMessage)packer.DeserializeFrom(typeof(TestMessage), padded, 2, bytes.Length)).Id);
        Assert.Equal(3, packer.DeserializeFrom<TestMessage>(padded, 2, bytes.Length).Id);
        Assert.Equal(3, ((TestMessage)packer.DeserializeFrom(typeof(TestMessage), bytes)).Id);

        string text = packer.SerializeToText(msg);
        Assert.Equal("x", packer.DeserializeFrom<TestMessage>(text).Text);
        Assert.Equal(3, ((TestMessage)packer.DeserializeFrom(typeof(TestMessage), text)).Id);
    }

    [Fact]
    public void JsonHelperClonesAndEndsInit()
    {
        var msg = new TestMessage { Id = 5, Text = "y" };
        TestMessage copy = JsonHelper.Clone(msg);
        Assert.NotSame(msg, copy);
        Assert.Equal(5, copy.Id);
        Assert.Equal("y", copy.Text);
        // Both FromJson forms call EndInit on a type that implements ISupportInitialize.
        Assert.True(JsonHelper.FromJson<InitializedMessage>("{\"Text\":\"t\"}").Ended);
        Assert.True(((InitializedMessage)JsonHelper.FromJson(typeof(InitializedMessage), "{\"Text\":\"t\"}")).Ended);
    }
}

public class TcpClientTests : EngineTest
{
    readonly List<object> m_Received = new List<object>();
    readonly List<string> m_Fails = new List<string>();
    int m_Connects;
    int m_Resets;

    public TcpClientTests()
    {
        new ProtoNetSerializeHelper().RegisterIDName(300, typeof(TestMessage));
        NetWorkHelper net = NetWorkHelper.Instance;
        // The connect callback marks the helper connected itself, and counts how often it ran.
        net.m_ActOnConnect = () => { m_Connects++; net.IsConnected = true; };
        net.m_ActProcessData = m_Received.Add;
        net.ShowConnectFail = m_Fails.Add;
        net.ResetConnect = () => m_Resets++;
    }

    public override void Dispose()
    {
        NetWorkHelper.Instance.CloseConnect();
        // IsTiShen lives on the shared singleton, so it is reset for later tests.
        GfxLogicBrige.Instance.IsTiShen = false;
        base.Dispose();
    }

    /// <summary>
    /// The length goes first as base-128, 7 bits a byte, lowest group first, with the top bit set
    /// on every byte but the last: a 300-byte body gives 0xAC (44 | 0x80) then 2.
    /// </summary>
    static byte[] Frame(TestMessage msg)
    {
        byte[] body = ProtoNetSerializeHelper.Encode(msg);
        var frame = new MemoryStream();
        int size = body.Length;
        while (size > 0x7F)
        {
            frame.WriteByte((byte)((size & 0x7F) | 0x80));
            size >>= 7;
        }
        frame.WriteByte((byte)size);
        frame.Write(body, 0, body.Length);
        return frame.ToArray();
    }

    void ReceiveUntil(int count)
    {
        // Polls up to 200 times, 10 ms apart, stopping once count messages have arrived.
        for (int i = 0; i < 200 && m_Received.Count < count; i++)
        {
            NetWorkHelper.Instance.OnRecvMessage();
            Thread.Sleep(10);
        }
    }

    [Fact]
    public void ConnectsSendsAndReceivesFrames()
    {
        var server = new TcpListener(IPAddress.Loopback, 0);
        server.Start();
        try
        {
            // The connect completes inside the call, so the callback has already run once.
            NetWorkHelper.Instance.ConnectServer("127.0.0.1", ((IPEndPoint)server.LocalEndpoint).Port);
            Assert.Equal(1, m_Connects);
            using (TcpClient peer = server.AcceptTcpClient())
            {
                NetworkStream stream = peer.GetStream();
                NetWorkHelper.Instance.SendMessage(new TestMessage { Id = 9, Text = new string('a', 200) });
                // A 200-character text makes the body longer than 127 bytes, so its prefix takes
                // two bytes, combined here as (b0 & 0x7F) | (b1 << 7).
                int size = stream.ReadByte() & 0x7F | stream.ReadByte() << 7;
                byte[] body = new byte[size];
                for (int read = 0; read < size;)
                    read += stream.Read(body, read, size - read);
                Assert.Equal(9, ((TestMessage)ProtoNetSerializeHelper.Decode(body, size)).Id);

                byte[] first = Frame(new TestMessage { Id = 1 });
                // Only the prefix and part of the body are sent; the receive step must hold the
                // partial frame and deliver nothing yet.
                stream.Write(first, 0, 2);
                stream.Flush();
                Thread.Sleep(50);
                NetWorkHelper.Instance.OnRecvMessage();
                Assert.Empty(m_Received);
                // The rest of the first frame arrives together with two whole frames, and all
                // three come out in order.
                stream.Write(first, 2, first.Length - 2);
                byte[] two = Frame(new TestMessage { Id = 2 });
                byte[] three = Frame(new TestMessage { Id = 3 });
                stream.Write(two, 0, two.Length);
                stream.Write(three, 0, three.Length);
                ReceiveUntil(3);
                Assert.Equal(new[] { 1, 2, 3 }, m_Received.ConvertAll(m => ((TestMessage)m).Id));

                // ReceiveMessage handles what has arrived and leaves the connection open.
                stream.Write(two, 0, two.Length);
                NettyWorkHelper.Instance.tcpClient.ReceiveTimeout = 2000;
                NettyWorkHelper.Instance.ReceiveMessage();
                stream.Write(three, 0, three.Length);
                ReceiveUntil(5);
                Assert.Equal(new[] { 1, 2, 3, 2, 3 }, m_Received.ConvertAll(m => ((TestMessage)m).Id));

                // More than 10000 frames in one read: each is handled once.
                m_Received.Clear();
                for (int i = 0; i <= 10000; i++)
                    stream.Write(two, 0, two.Length);
                // Waits until every byte has arrived, so all 10001 frames are available to a
                // single receive.
                Assert.True(SpinWait.SpinUntil(() => NettyWorkHelper.Instance.tcpClient.Available == 10001 * two.Length, 5000));
                NetWorkHelper.Instance.OnRecvMessage();
                stream.Write(three, 0, three.Length);
                ReceiveUntil(10002);
                Assert.Equal(10002, m_Received.Count);
                Assert.Equal(3, ((TestMessage)m_Received[10001]).Id);
            }
            NetWorkHelper.Instance.CloseConnect();
            Assert.False(NetWorkHelper.Instance.IsConnected);
            // Closing clears the connected flag and drops the tcpClient.
            Assert.Null(NettyWorkHelper.Instance.tcpClient);
        }
        finally
        {
            server.Stop();
        }
    }

    /// <summary>
    /// Returns a port that was free a moment ago and now has no listener, so a connect to it is
    /// refused.
    /// </summary>
    static int ClosedPort()
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        return port;
    }

    [Fact]
    public void AFailedConnectReportsTheReason()
    {
        int exceptions = 0;
        GfxMyEventHandler onException = () => exceptions++;
        GfxLogicBrige.GfxEventManager.RegisterEvent(GfxEventType.Gfx_SocketConnectException, onException);
        try
        {
            // A refused connect fires the exception event once and reports a reason beginning
            // "False:", without running the connect callback.
            NetWorkHelper.Instance.ConnectServer("127.0.0.1", ClosedPort());
            Assert.Equal(1, exceptions);
            Assert.Single(m_Fails);
            Assert.StartsWith("False:", m_Fails[0]);
            Assert.Equal(0, m_Connects);

            // With IsTiShen set, the failure still fires the event, but ResetConnect is called
            // instead of ShowConnectFail.
            GfxLogicBrige.Instance.IsTiShen = true;
            NetWorkHelper.Instance.ConnectServer("127.0.0.1", ClosedPort());
            Assert.Equal(2, exceptions);
            Assert.Single(m_Fails);
            Assert.Equal(1, m_Resets);
        }
        finally
        {
            GfxLogicBrige.GfxEventManager.UnRegisterEvent(GfxEventType.Gfx_SocketConnectException, onException);
        }
    }

    [Fact]
    public void EndpointsSwitchBetweenMainAndGuest()
    {
        NetWorkHelper net = NetWorkHelper.Instance;
        // Even a failed connect records the endpoint as the main server.
        net.ConnectServer("127.0.0.1", ClosedPort());
        Assert.False(net.IsLeaveMainServer());
        // Switching to the guest records its address, port and session and marks the client as
        // away from the main server; SetMainServer2CurrentServer restores the main endpoint.
        net.SwitchToGuestServer("127.0.0.2", 7001, "host-session");
        Assert.True(net.IsLeaveMainServer());
        Assert.Equal("127.0.0.2", net.CurrentServerIp);
        Assert.Equal(7001, net.CurrentServerPort);
        Assert.Equal("host-session", net.HostSession);
        net.SetMainServer2CurrentServer();
        Assert.False(net.IsLeaveMainServer());
        Assert.Equal("127.0.0.1", net.CurrentServerIp);

        // IP literals are classified by their family; asking for an address of the other family
        // gives IPAddress.Any.
        Assert.Equal(IPProtocol.TypeIPv4, net.GetNetworkProtocolsFromDns("127.0.0.1"));
        Assert.Equal(IPProtocol.TypeIPv6, net.GetNetworkProtocolsFromDns("::1"));
        Assert.Equal(IPAddress.IPv6Loopback, net.GetHostAddressForType("::1", IPProtocol.TypeIPv6));
        Assert.Equal(IPAddress.Any, net.GetHostAddressForType("::1", IPProtocol.TypeIPv4));
    }
}
