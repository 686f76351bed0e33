/*
 * Attribute that stores a 16-bit opcode, set by the constructor and readable or writable through
 * Opcode.
 */
using System;

// 消息attribute
public class MessageAttribute : System.Attribute
{
    public ushort Opcode { get => opcode; set => opcode = value; }

    private ushort opcode;

    public MessageAttribute(ushort _opcode)
    {
        opcode = _opcode;
    }    
}
