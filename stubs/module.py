#!/usr/bin/env python3
"""Stand-in for the radio module, which is a device that is not here.

It opens a pseudo-terminal and links its far end at a /dev/tty* name that Mono's
SerialPort.GetPortNames lists (default /dev/ttyUSB0), then answers what the program sends:
- RLink register frames (0xA5 ...): a read answers the stored words, a write stores them, and the
  control with address 2 saves the registers and the AT settings to the state file;
- AT commands, one a line: a set is stored, a query answers it in the module's reply form;
- IAP frames (0x7E ...): a 1 MiB flash at 0x08000000, erased a 2 KiB page at a time, programmed,
  and checked by CRC-32;
- any other bytes go straight back, as from a module whose UART is looped back.
It prints a line for each request it answers, and removes the link when it ends.
"""
import argparse
import json
import os
import pty
import select
import signal
import sys
import tempfile
import tty
import zlib

RLINK_HEAD, IAP_HEAD = 0xA5, 0x7E
RLINK_CONTROL, RLINK_READ, RLINK_WRITE = 0x01, 0x03, 0x22
RLINK_READ_RSP, RLINK_WRITE_RSP = 0x83, 0xA2
FLASH_BASE, FLASH_SIZE, PAGE_SIZE = 0x08000000, 1 << 20, 2048
WAIT = 0.05  # seconds a partial frame or line may wait for the rest of its bytes


def checksum(data):
    return sum(data) & 0xFF


class Module:
    def __init__(self, sn, state_path):
        self.state_path = state_path
        self.registers = [0] * 256
        self.registers[1], self.registers[2] = sn & 0xFFFF, sn >> 16
        self.registers[4:7] = [4, 4, 4]
        self.registers[14] = 1
        self.at = {"^DDTC": "0", "^DAOCNDI": "0400,0400", "^DAPI": '""',
                   "^NETIFCFG": '2,"192.168.1.10"',
                   "^UARTIP1": '"B921600",0,1,1,5000,"0.0.0.0",6000,"255.255.255.255"',
                   "+CFUN": "0"}
        if os.path.exists(state_path):
            with open(state_path) as f:
                state = json.load(f)
            self.registers, self.at = state["registers"], state["at"]
        self.flash = bytearray(b"\xff" * FLASH_SIZE)

    # RLink: 0xA5 | cmd | address (2) | number | data words | checksum
    def rlink(self, frame):
        cmd, address, number = frame[1], frame[2] | frame[3] << 8, frame[4]
        if address + number > len(self.registers):
            return b""
        if cmd == RLINK_READ:
            print("RLink read %d x%d" % (address, number), flush=True)
            words = self.registers[address:address + number]
            return self.rlink_frame(RLINK_READ_RSP, address, number, words)
        if cmd == RLINK_WRITE:
            words = [frame[5 + 2 * i] | frame[6 + 2 * i] << 8 for i in range(number)]
            self.registers[address:address + number] = words
            print("RLink write %d = %s" % (address, words), flush=True)
            return self.rlink_frame(RLINK_WRITE_RSP, address, number, [])
        if cmd == RLINK_CONTROL and address == 2:
            with open(self.state_path, "w") as f:
                json.dump({"registers": self.registers, "at": self.at}, f)
            print("RLink save to %s" % self.state_path, flush=True)
            return self.rlink_frame(RLINK_WRITE_RSP, address, number, [])
        return b""

    @staticmethod
    def rlink_frame(cmd, address, number, words):
        body = bytearray([RLINK_HEAD, cmd, address & 0xFF, address >> 8, number])
        for w in words:
            body += bytes([w & 0xFF, w >> 8])
        return bytes(body + bytes([checksum(body)]))

    # AT: "AT<name>?" answers "\r\n<name>: <value>\r\n\r\nOK\r\n"; "AT<name>=<value>" stores it
    def at_command(self, line):
        text = line.decode("ascii", "replace").strip()
        print("AT %s" % text, flush=True)
        body = text[2:]
        if body.endswith("?") and body[:-1] in self.at:
            name = body[:-1]
            return ("\r\n%s: %s\r\n\r\nOK\r\n" % (name, self.at[name])).encode()
        name, _, value = body.partition("=")
        if name in self.at and value:
            self.at[name] = value
            return b"\r\nOK\r\n"
        return b"\r\nERROR\r\n"

    # IAP: 0x7E | id | cmd | length (2) | payload | checksum; numbers low byte first
    def iap(self, frame):
        ident, cmd, payload = frame[1], frame[2], frame[5:-1]
        address = int.from_bytes(payload[0:4], "little")
        # handshake and check name a size; erase takes a page, program the bytes it carries
        size = {0x02: PAGE_SIZE, 0x03: len(payload) - 4}.get(cmd, int.from_bytes(payload[4:8], "little"))
        offset = address - FLASH_BASE
        ok = len(payload) >= 4 and 0 <= offset and offset + size <= FLASH_SIZE
        answer = bytes([0 if ok else 1])
        if ok and cmd == 0x02:
            page = offset - offset % PAGE_SIZE
            self.flash[page:page + PAGE_SIZE] = b"\xff" * PAGE_SIZE
        elif ok and cmd == 0x03:
            self.flash[offset:offset + size] = payload[4:]
        elif ok and cmd == 0x04:
            crc = zlib.crc32(self.flash[offset:offset + size])
            answer += crc.to_bytes(4, "little")
            print("IAP image at 0x%08X, %d bytes, CRC-32 0x%08X" % (address, size, crc), flush=True)
        elif cmd not in (0x01, 0x02, 0x03, 0x04):
            return b""
        print("IAP cmd %d at 0x%08X %s" % (cmd, address, "ok" if ok else "refused"), flush=True)
        body = bytes([IAP_HEAD, ident, cmd | 0x80, len(answer), 0]) + answer
        return body + bytes([checksum(body)])

    def handle(self, buf, final):
        """Takes the request or data at the front of buf; returns (answer, bytes used). A request
        not yet whole waits for its rest, unless final: then it is taken as plain data."""
        n = 0
        if buf[0] == RLINK_HEAD:
            n = 5 if len(buf) < 5 else 6 + 2 * (buf[4] if buf[1] == RLINK_WRITE else 0)
        elif buf[0] == IAP_HEAD:
            n = 5 if len(buf) < 5 else 6 + (buf[3] | buf[4] << 8)
        elif b"AT".startswith(bytes(buf[:2]).upper()):
            n = buf.index(b"\r\n") + 2 if b"\r\n" in buf else len(buf) + 1
        if n > len(buf) and not final:
            return None, 0
        if n and n <= len(buf):
            if buf[0] == RLINK_HEAD and checksum(buf[:n - 1]) == buf[n - 1]:
                return self.rlink(buf[:n]), n
            if buf[0] == IAP_HEAD and checksum(buf[:n - 1]) == buf[n - 1]:
                return self.iap(buf[:n]), n
            if buf[0] not in (RLINK_HEAD, IAP_HEAD):
                return self.at_command(buf[:n]), n
        # plain data: everything up to the next byte that may start a request goes back
        n = 1
        while n < len(buf) and buf[n] not in (RLINK_HEAD, IAP_HEAD, ord("A"), ord("a")):
            n += 1
        return bytes(buf[:n]), n


def main():
    parser = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    parser.add_argument("--port", default="/dev/ttyUSB0", help="the name linked at the port")
    parser.add_argument("--sn", default="12345678", help="the serial number, in hex")
    parser.add_argument("--state", default=os.path.join(tempfile.gettempdir(), "module_state.json"),
                        help="where the control with address 2 saves the settings")
    args = parser.parse_args()

    module = Module(int(args.sn, 16), args.state)
    master, slave = pty.openpty()
    tty.setraw(slave)
    if os.path.islink(args.port):
        os.remove(args.port)
    os.symlink(os.ttyname(slave), args.port)

    def stop(*_):
        if os.path.islink(args.port):
            os.remove(args.port)
        sys.exit(0)

    signal.signal(signal.SIGTERM, stop)
    signal.signal(signal.SIGINT, stop)
    print("module on %s (%s)" % (args.port, os.ttyname(slave)), flush=True)

    buf = bytearray()
    try:
        while True:
            ready = select.select([master], [], [], WAIT if buf else None)[0]
            if ready:
                buf += os.read(master, 4096)
            while buf:
                answer, used = module.handle(buf, not ready)
                if not used:
                    break
                del buf[:used]
                if answer:
                    os.write(master, answer)
    finally:
        stop()


if __name__ == "__main__":
    main()
