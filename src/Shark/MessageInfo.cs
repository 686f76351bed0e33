/*
 * A mutable value type pairing a ushort opcode with an untyped message object. Being a struct,
 * each assigned copy has its own fields.
 */
namespace Shark
{
    public struct MessageInfo
    {
        private ushort opcode;
        private object message;

        public MessageInfo(ushort _opcode, object _message)
        {
            opcode = _opcode;
            message = _message;
        }
        public ushort Opcode
        {
            get { return opcode; }
            set { opcode = value; }
        }
        public object Message
        {
            get { return message; }
            set { message = value; }
        }
    }
}
