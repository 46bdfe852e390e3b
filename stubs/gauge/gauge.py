#!/usr/bin/env python3
"""Stand-in for the downhole gauge (a device): a pseudo-terminal that answers the program's serial
commands. A command is 11 bytes, 99 88 cmd + 8 argument bytes; a reply is 19 bytes, 90 80 type +
16 bytes, with 32-bit fields big-endian. Its calibration and sensor readings come from two text
files beside it; its memory holds the readings recorded at the logging step."""
import argparse
import os
import signal
import struct
import sys
import tty

HERE = os.path.dirname(os.path.abspath(__file__))


def read_pairs(path):
    with open(path) as f:
        return [tuple(int(v) for v in line.split(";")) for line in f if line.strip()]


def calibration_index(cmd):
    # 0x10..0x40: temperature points 1..4; 0xk1..0xk6: point 1..6 of pressure table k
    table, point = cmd >> 4, cmd & 0x0F
    if point == 0:
        return table - 1 if 1 <= table <= 4 else None
    if 1 <= table <= 4 and 1 <= point <= 6:
        return 4 + (table - 1) * 6 + point - 1
    return None


def reply(kind, *words, tail=b""):
    body = b"".join(struct.pack(">i", w) for w in words) + tail
    return bytes([0x90, 0x80, kind]) + body.ljust(16, b"\x00")


class Gauge:
    def __init__(self, args):
        self.id, self.model, self.step = args.id, args.model, args.step
        self.calibration = read_pairs(args.calibration)
        self.sensor = read_pairs(args.sensor)
        self.memory = list(self.sensor)
        self.next_reading = 0

    def answer(self, cmd, arg):
        if cmd == 0x82:
            return [reply(0x74, self.id, self.model)]
        if cmd == 0x81:
            self.memory = []
            return [reply(0x73)]
        if cmd == 0x84:
            self.step = struct.unpack(">i", arg[:4])[0]
            self.memory = list(self.sensor)
            return [reply(0x77)]
        if cmd == 0x86:
            reading = self.sensor[self.next_reading % len(self.sensor)]
            self.next_reading += 1
            return [reply(0x78, *reading)]
        if cmd == 0x83:
            return [reply(0x75, self.step)]
        if cmd == 0x80:
            packets = []
            for i in range(0, len(self.memory), 2):
                pair = self.memory[i:i + 2]
                words = [w for sample in pair for w in sample]
                packets.append(reply(0x70, *words, tail=b"\xff" * 8 * (2 - len(pair))))
            return packets + [reply(0x71)]
        index = calibration_index(cmd)
        if index is not None:
            return [reply(cmd, *self.calibration[index])]
        return []


def main():
    parser = argparse.ArgumentParser(description=__doc__)
    parser.add_argument("--port", default="/dev/ttyUSB0", help="link made to the pty")
    parser.add_argument("--id", type=int, default=1)
    parser.add_argument("--model", type=int, default=100)
    parser.add_argument("--step", type=int, default=60)
    parser.add_argument("--calibration", default=os.path.join(HERE, "calibration.txt"))
    parser.add_argument("--sensor", default=os.path.join(HERE, "sensor.txt"))
    args = parser.parse_args()

    gauge = Gauge(args)
    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
    master, slave = os.openpty()
    tty.setraw(slave)
    if os.path.islink(args.port):
        os.unlink(args.port)
    os.symlink(os.ttyname(slave), args.port)
    print(f"gauge on {args.port}", flush=True)

    buffer = b""
    try:
        while True:
            buffer += os.read(master, 256)
            while len(buffer) >= 11:
                command, buffer = buffer[:11], buffer[11:]
                if command[:2] != b"\x99\x88":
                    continue
                for packet in gauge.answer(command[2], command[3:]):
                    os.write(master, packet)
    finally:
        os.unlink(args.port)


if __name__ == "__main__":
    main()
