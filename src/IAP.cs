/*
 * Firmware update over the module's serial port, one step per call of ActionLoop: the handshake
 * tells the module the address and size of the image, then the range is erased a 2 KiB page a
 * call, programmed a 256-byte block a call, and finally the module's CRC-32 of the range is
 * compared with the file's. A frame is 0x7E, id, command, payload length (low byte first), the
 * payload and a checksum, the low 8 bits of the sum of all bytes before it. The answer carries
 * command | 0x80 and a payload whose first byte is 0 on success.
 */
using System;
using System.IO.Ports;

namespace UserSpace
{
    public class IAP
    {
        const byte IAP_HEAD = 0x7E;
        const byte IAP_HANDSHAKE = 0x01;
        const byte IAP_ERASE = 0x02;
        const byte IAP_PROGRAM = 0x03;
        const byte IAP_CHECK = 0x04;
        const int PAGE_SIZE = 2048;
        const int BLOCK_SIZE = 256;

        /// <summary>
        /// The step the next call makes: 0 handshake, 3 erase, 4 program, 5 check. It goes back to
        /// 0 after the check or a failure, so the next call starts a new update.
        /// </summary>
        private int state = 0;
        /// <summary>
        /// Bytes of the range already erased or programmed.
        /// </summary>
        private int offset = 0;

        /// <summary>
        /// Returns the state in the low 8 bits and the percent done above them: 1 handshake done,
        /// 3 erasing, 4 programming, 5 written and checked; -1 no answer to the handshake, -2
        /// handshake refused, -3 erase failed, -4 programming failed, -5 check does not match.
        /// </summary>
        public int ActionLoop(ref SerialPort port, byte id, byte[] firmware, int address, int size)
        {
            byte[] rsp;
            if (state == 0)
            {
                byte[] payload = new byte[8];
                PutUInt32(payload, 0, address);
                PutUInt32(payload, 4, size);
                rsp = Request(port, id, IAP_HANDSHAKE, payload);
                if (rsp == null)
                    return -1;
                if (rsp[0] != 0)
                    return -2;
                state = 3;
                offset = 0;
                return 1;
            }
            else if (state == 3)
            {
                byte[] payload = new byte[4];
                PutUInt32(payload, 0, address + offset);
                rsp = Request(port, id, IAP_ERASE, payload);
                if (rsp == null || rsp[0] != 0)
                {
                    state = 0;
                    return -3;
                }
                offset += PAGE_SIZE;
                if (offset >= size)
                {
                    state = 4;
                    offset = 0;
                    return (100 << 8) | 3;
                }
                return ((offset * 100 / size) << 8) | 3;
            }
            else if (state == 4)
            {
                int block = Math.Min(BLOCK_SIZE, size - offset);
                byte[] payload = new byte[4 + block];
                PutUInt32(payload, 0, address + offset);
                Array.Copy(firmware, offset, payload, 4, block);
                rsp = Request(port, id, IAP_PROGRAM, payload);
                if (rsp == null || rsp[0] != 0)
                {
                    state = 0;
                    return -4;
                }
                offset += block;
                if (offset >= size)
                    state = 5;
                return ((offset * 100 / size) << 8) | 4;
            }
            else
            {
                state = 0;
                byte[] payload = new byte[8];
                PutUInt32(payload, 0, address);
                PutUInt32(payload, 4, size);
                rsp = Request(port, id, IAP_CHECK, payload);
                if (rsp == null || rsp.Length < 5 || rsp[0] != 0)
                    return -5;
                UInt32 crc = (UInt32)(rsp[1] | (rsp[2] << 8) | (rsp[3] << 16) | (rsp[4] << 24));
                if (crc != Crc32(firmware, size))
                    return -5;
                return 5;
            }
        }

        void PutUInt32(byte[] buffer, int index, int value)
        {
            buffer[index] = (byte)value;
            buffer[index + 1] = (byte)(value >> 8);
            buffer[index + 2] = (byte)(value >> 16);
            buffer[index + 3] = (byte)(value >> 24);
        }

        byte Sum(byte[] buffer, int length)
        {
            byte sum = 0;
            for (int i = 0; i < length; i++)
                sum += buffer[i];
            return sum;
        }

        /// <summary>
        /// The CRC-32 of zip and Ethernet: reflected polynomial 0xEDB88320, start and final xor
        /// 0xFFFFFFFF.
        /// </summary>
        UInt32 Crc32(byte[] data, int length)
        {
            UInt32 crc = 0xFFFFFFFF;
            for (int i = 0; i < length; i++)
            {
                crc ^= data[i];
                for (int k = 0; k < 8; k++)
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
            }
            return ~crc;
        }

        /// <summary>
        /// Sends one frame and reads the answer's payload, waiting up to the port's ReadTimeout for
        /// each byte. No answer, another command or a bad checksum gives null.
        /// </summary>
        byte[] Request(SerialPort port, byte id, byte cmd, byte[] payload)
        {
            byte[] tx = new byte[payload.Length + 6];
            tx[0] = IAP_HEAD;
            tx[1] = id;
            tx[2] = cmd;
            tx[3] = (byte)payload.Length;
            tx[4] = (byte)(payload.Length >> 8);
            Array.Copy(payload, 0, tx, 5, payload.Length);
            tx[tx.Length - 1] = Sum(tx, tx.Length - 1);
            try
            {
                port.DiscardInBuffer();
                port.Write(tx, 0, tx.Length);

                byte[] head = new byte[5];
                do
                {
                    ReadAll(port, head, 0, 1);
                } while (head[0] != IAP_HEAD);
                ReadAll(port, head, 1, 4);
                int length = head[3] | (head[4] << 8);
                byte[] rx = new byte[length + 1];
                ReadAll(port, rx, 0, length + 1);
                if (head[2] != (cmd | 0x80) || length == 0 || (byte)(Sum(head, 5) + Sum(rx, length)) != rx[length])
                    return null;
                return rx;
            }
            catch
            {
                return null;
            }
        }

        void ReadAll(SerialPort port, byte[] buffer, int index, int count)
        {
            while (count > 0)
            {
                int n = port.Read(buffer, index, count);
                index += n;
                count -= n;
            }
        }
    }
}
