#!/usr/bin/env python3
# Stand-in for a Pacific Crest PDL radio modem on a serial port (the far end of a pty pair), as Mivatix.Gps.PDLConfig
# and frmPDLConfig use it: "+++" puts it into command mode; there each request is SOH, an id, an optional value byte
# and a checksum (0xFF minus the bytes between SOH and the checksum), answered by SOH, id + 0x80, the status or
# value byte(s) and a checksum. Odd ids set a setting (status 0 = accepted), the id after it reads it back; 0x50
# reads the temperature (+51), 0x52 the signal strength (raw, (raw - 255) / 6.6 - 98 dBm), 0x1E programs the
# settings, 0x1D resets (1 warm, 0 cold: back to the programmed settings) and leaves command mode, as does a
# protocol change (0x07).
# Usage: python3 stubs/PdlRadio/PdlRadio.py /dev/ttyUSB94
import os, random, select, sys

SOH = 1
NAMES = {0x02: 'baud', 0x04: 'channel', 0x06: 'link', 0x08: 'protocol', 0x0A: 'FEC', 0x0C: 'scrambling',
         0x17: 'parity', 0x2A: 'squelch', 0x2C: 'modulation', 0x55: 'CSMA'}
# The code ranges each setting accepts (baud: 0-4 and 8 = 38400; link: 2-4 = 4800-19200).
VALID = {0x02: (0, 1, 2, 3, 4, 8), 0x04: range(15), 0x06: (2, 3, 4), 0x08: range(7), 0x0A: (0, 1), 0x0C: (0, 1),
         0x17: (0, 1, 2), 0x2A: range(4), 0x2C: (0, 1), 0x55: (0, 1)}
# 19200 baud, channel 0, 9600 link, TrimTalk, FEC off, scrambling on, no parity, high squelch, GMSK, CSMA on.
FACTORY = {0x02: 0, 0x04: 0, 0x06: 3, 0x08: 6, 0x0A: 0, 0x0C: 1, 0x17: 0, 0x2A: 0, 0x2C: 0, 0x55: 1}

def frame(msg_id, *data):
    return bytes([SOH, msg_id, *data, (0xFF - msg_id - sum(data)) & 0xFF])

def serve(port, size, answer):
    """The radio's serial link (the ADL's too): "+++" enters command mode; there every whole request (size(id) bytes)
    with a right checksum goes to answer(msg), which returns the reply and whether the radio stays in command mode."""
    fd = os.open(port, os.O_RDWR | os.O_NOCTTY)
    command_mode, buf = False, b''
    while True:
        select.select([fd], [], [])
        buf += os.read(fd, 256)
        out = b''
        while buf:
            if buf.startswith(b'+++'):
                command_mode, buf = True, buf[3:]
                print('command mode', flush=True)
                continue
            if not command_mode or buf[0] != SOH:  # data for the air, or noise: not for the modem
                buf = buf[1:]
                continue
            if len(buf) < 3 or len(buf) < size(buf[1]):
                break
            msg, buf = buf[:size(buf[1])], buf[size(buf[1]):]
            if (0xFF - sum(msg[1:-1])) & 0xFF != msg[-1]:
                print('checksum error: %s' % msg.hex(), flush=True)
                continue
            reply, command_mode = answer(msg)
            out += reply
        if out:
            os.write(fd, out)

def main():
    settings, programmed = dict(FACTORY), dict(FACTORY)

    def answer(msg):
        nonlocal settings, programmed
        msg_id = msg[1]
        if msg_id in NAMES:
            return frame(msg_id | 0x80, settings[msg_id]), True
        if msg_id + 1 in NAMES:
            key, value = msg_id + 1, msg[2]
            # GMSK carries a 4800 or 9600 link, 4-level FSK 9600 or 19200.
            combination = (value if key == 0x2C else settings[0x2C], value if key == 0x06 else settings[0x06])
            status = 1 if value not in VALID[key] else (2 if key == 0x2C else 1) if combination in ((0, 4), (1, 2)) else 0
            if status != 0:
                return frame(msg_id | 0x80, status), True
            settings[key] = value
            print('%s set to %d' % (NAMES[key], value), flush=True)
            return frame(msg_id | 0x80, status), key != 0x08  # a new protocol takes over the link
        if msg_id == 0x50:
            return frame(0xD0, 51 + 25), True
        if msg_id == 0x52:
            return frame(0xD2, random.randint(170, 200), 0), True
        if msg_id == 0x1E:
            programmed = dict(settings)
            print('programmed', flush=True)
            return frame(0x9E, 0), True
        if msg_id == 0x1D:
            if msg[2] == 0:
                settings = dict(programmed)
            print('%s reset' % ('cold' if msg[2] == 0 else 'warm'), flush=True)
            return frame(0x9D, 0), False
        return b'', True

    serve(sys.argv[1], lambda msg_id: 4 if msg_id in (0x1D,) or msg_id + 1 in NAMES else 3, answer)

if __name__ == '__main__':
    main()
