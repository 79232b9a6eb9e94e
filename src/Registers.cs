/*
 * Local mirror of the module's register table, and the RLink frames that read and write it. A frame
 * is 0xA5, command, address (low byte first), number of registers, the data words (low byte first)
 * and a checksum, the low 8 bits of the sum of all bytes before it. Only a write request and a read
 * response carry data; every other frame is 6 bytes long.
 */
using System;

namespace RegistersX
{
    public class Registers
    {
        const byte RLINK_HEAD = 0xA5;

        public enum RLINK
        {
            RLINK_CONTROL = 0x01,
            RLINK_READ = 0x03,
            RLINK_WRITE = 0x22,
            RLINK_READ_RSP = 0x83,
            RLINK_WRITE_RSP = 0xA2,
        }

        /// <summary>
        /// One frame taken apart by RLinkParse.
        /// </summary>
        public class RLink
        {
            public byte command;
            public UInt16 addr;
            public byte number;
            public UInt16[] data = new UInt16[256];

            public byte cmd()
            {
                return command;
            }

            public UInt16 address()
            {
                return addr;
            }
        }

        public UInt16[] regTable = new UInt16[256];

        public UInt16 Reg16Read(int address)
        {
            return regTable[address];
        }

        public void Reg16Write(int address, UInt16 value)
        {
            regTable[address] = value;
        }

        /// <summary>
        /// The low word is at address and the high word at address + 1.
        /// </summary>
        public UInt32 Reg32Read(int address)
        {
            return (UInt32)(regTable[address] | (regTable[address + 1] << 16));
        }

        /// <summary>
        /// Builds one request frame in buffer and returns its length. A write carries
        /// regTable[address .. address + number - 1]; a read or a control carries no data.
        /// </summary>
        public int RLinkPack(byte[] buffer, byte cmd, UInt16 address, byte number)
        {
            int n = 0;
            buffer[n++] = RLINK_HEAD;
            buffer[n++] = cmd;
            buffer[n++] = (byte)address;
            buffer[n++] = (byte)(address >> 8);
            buffer[n++] = number;
            if (cmd == (byte)RLINK.RLINK_WRITE)
            {
                for (int i = 0; i < number; i++)
                {
                    buffer[n++] = (byte)regTable[address + i];
                    buffer[n++] = (byte)(regTable[address + i] >> 8);
                }
            }
            byte sum = 0;
            for (int i = 0; i < n; i++)
                sum += buffer[i];
            buffer[n++] = sum;
            return n;
        }

        /// <summary>
        /// Looks for the first whole frame with a good checksum among the first length bytes, so
        /// stray bytes before it are skipped. Returns false when there is none.
        /// </summary>
        public bool RLinkParse(ref RLink rlink, byte[] buffer, int length)
        {
            for (int start = 0; start + 6 <= length; start++)
            {
                if (buffer[start] != RLINK_HEAD)
                    continue;
                byte cmd = buffer[start + 1];
                byte number = buffer[start + 4];
                int words = 0;
                if (cmd == (byte)RLINK.RLINK_WRITE || cmd == (byte)RLINK.RLINK_READ_RSP)
                    words = number;
                int end = start + 5 + words * 2;
                if (end >= length)
                    continue;
                byte sum = 0;
                for (int i = start; i < end; i++)
                    sum += buffer[i];
                if (sum != buffer[end])
                    continue;

                rlink.command = cmd;
                rlink.addr = (UInt16)(buffer[start + 2] | (buffer[start + 3] << 8));
                rlink.number = number;
                for (int i = 0; i < words; i++)
                    rlink.data[i] = (UInt16)(buffer[start + 5 + i * 2] | (buffer[start + 6 + i * 2] << 8));
                return true;
            }
            return false;
        }
    }
}
