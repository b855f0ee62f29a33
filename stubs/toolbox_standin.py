#!/usr/bin/env python3
"""Stand-in for the USB-DMX interface (the toolbox) with one LED driver behind it.

Not the real device: it speaks the toolbox protocol on stdin/stdout, which socat joins to a
pseudo-terminal linked under a COM-port name. The driver's settings live in memory: a GET answers
what is stored for its parameter, a SET stores it. EE06 is built from the state, EE05 restores the
factory settings block (EE0A) and keeps the rest, min VBus (EE22) included, the AA timeout
command is acknowledged, DMX frames are taken in without an answer. One line per request served
and per change of DMX levels goes to stderr.
"""
import os
import sys

UID = bytes([0x02, 0x9A, 0x00, 0x00, 0x12, 0x34])
CHANNEL_COUNT = 4
MAX_CURRENT = 700
CURVE_TYPE = 0x03  # gamma and linear
ENABLE_SHOW = 0

# The 37-byte EE0A block: show index, input time-out, running, fade scale, wait scale, curve,
# master dimmer, group R/G/B/W scaling, prescale R/G/B/W/RGBW, start address (2), bit mode,
# footprint, daisy-chain mode, channel mapping R/G/B/W, four currents (2 each), thermal
# throttling (threshold, NTC hysteresis byte, NTC threshold byte), slave count.
FACTORY_EE0A = bytes([0, 5, 0, 1, 1, 1, 255, 255, 255, 255, 255, 1, 1, 1, 1, 1, 0, 1, 1,
                      CHANNEL_COUNT, 0, 0, 1, 2, 3, 0x01, 0x5E, 0x01, 0x5E, 0x01, 0x5E, 0x01, 0x5E,
                      85, 82, 61, 0])
FACTORY_EE22 = bytes([0x12, 0xC0])  # 4800 hundredths of a volt


def factory():
    return {(0xEE, 0x0A): FACTORY_EE0A, (0xEE, 0x22): FACTORY_EE22}


stored = factory()
levels = bytearray(513)


def log(text):
    sys.stderr.write(text + "\n")
    sys.stderr.flush()


def read_exact(count):
    data = b""
    while len(data) < count:
        chunk = os.read(0, count - len(data))
        if not chunk:
            sys.exit(0)
        data += chunk
    return data


def reply(content):
    frame = bytes([0x55, len(content), 0x00]) + content
    os.write(1, frame + bytes([sum(frame) & 0xFF]))


def ee06():
    block = stored[(0xEE, 0x0A)]
    return (bytes([CHANNEL_COUNT, 0, MAX_CURRENT >> 8, MAX_CURRENT & 0xFF, block[5]]) + UID
            + bytes([block[16], block[17], block[18], CURVE_TYPE, ENABLE_SHOW]))


def rdm(request):
    src, tn, subdev = request[9:15], request[15], request[18:20]
    cc, pid, pdl = request[20], (request[21], request[22]), request[23]
    data = request[24:24 + pdl]
    name = "%02X%02X" % pid
    if cc == 0x20:
        answer = ee06() if pid == (0xEE, 0x06) else stored.get(pid, b"")
        log("GET %s -> %s" % (name, answer.hex(" ")))
    else:
        answer = b""
        if pid == (0xEE, 0x05):
            stored[(0xEE, 0x0A)] = FACTORY_EE0A
            log("SET EE05 factory settings restored")
        else:
            stored[pid] = data
            log("SET %s %s" % (name, data.hex(" ")))
    body = (bytes([0xCC, 0x01, 24 + len(answer)]) + src + UID
            + bytes([tn, 0x00, 0x00]) + subdev + bytes([cc + 1, pid[0], pid[1], len(answer)]) + answer)
    check = sum(body) & 0xFFFF
    return body + bytes([check >> 8, check & 0xFF])


def dmx(frame):
    changed = ["%d=%d" % (slot, frame[slot]) for slot in range(1, len(frame))
               if slot < len(levels) and frame[slot] != levels[slot]]
    levels[:len(frame)] = frame[:len(levels)]
    if changed:
        log("DMX " + " ".join(changed))


def main():
    log("toolbox stand-in ready, driver uid " + UID.hex(" "))
    while True:
        head = read_exact(1)[0]
        if head == 0x99:
            header = read_exact(6)
            length = (header[1] << 8) | header[2]
            payload = read_exact(length)
            total = read_exact(1)[0]
            if (0x99 + sum(header) + sum(payload)) & 0xFF != total:
                log("bad checksum")
                reply(bytes([0x04]))
            elif payload[:2] == bytes([0xCC, 0x01]):
                reply(bytes([0x00]) + rdm(payload))
            else:
                dmx(payload)
        elif head == 0xAA:
            header = read_exact(3)
            content = read_exact(header[1])
            read_exact(1)
            log("AA timeout %s" % content.hex(" "))
            reply(bytes([0x00]))
        else:
            log("skipped byte %02X" % head)


if __name__ == "__main__":
    main()
