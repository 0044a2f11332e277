#!/usr/bin/env python3
# Stand-in for a Pacific Crest ADL radio modem on a serial port (the far end of a pty pair), as Mivatix.Gps.ADLConfig
# and frmADLConfig use it: "+++" puts it into command mode; there each request is SOH, an id, its value bytes and a
# checksum (0xFF minus the bytes between SOH and the checksum), answered by SOH, id + 0x80, the status or value
# byte(s) and a checksum. A set (status 0 = accepted) has a read-back id; each of the 32 channels keeps its own
# frequency (set 57: 1 + Hz big-endian; read 60: status 0 + Hz), bandwidth is set as 112 (4, code) and read as 54,
# 70 reads the signal strength (dBm, signed big-endian), 30 programs the settings and 29 resets (1 warm, 0 cold: back
# to the programmed settings, 2 hard: factory settings) and leaves command mode, as does a protocol change (7).
# Usage: python3 stubs/AdlRadio/AdlRadio.py /dev/ttyUSB95
import os, random, struct, sys

sys.path.insert(0, os.path.join(os.path.dirname(os.path.abspath(__file__)), '..', 'PdlRadio'))
from PdlRadio import frame, serve  # the same link and frames as the PDL

# set id: (read-back id, name, accepted codes); baud 0-4 and 8 = 38400, link 2-4 = 4800-19200, bandwidth 0 = 25 kHz.
SETS = {1: (2, 'baud', (0, 1, 2, 3, 4, 8)), 3: (4, 'channel', range(32)), 5: (6, 'link', (2, 3, 4)),
        7: (8, 'protocol', range(11)), 9: (10, 'FEC', (0, 1)), 11: (12, 'scrambling', (0, 1)),
        22: (23, 'parity', (0, 1, 2)), 41: (42, 'squelch', range(4)), 43: (44, 'modulation', (0, 1)),
        84: (85, 'CSMA', (0, 1)), 112: (54, 'bandwidth', (0, 1)), 57: (60, 'frequency', ())}
SIZES = {57: 8, 112: 5}
FACTORY = {2: 0, 4: 1, 6: 3, 8: 6, 10: 0, 12: 1, 23: 0, 42: 0, 44: 0, 85: 1, 54: 0,
           60: [438000000 + 25000 * c for c in range(32)]}  # the frequency of every channel, in Hz

def copy(settings):
    return {k: list(v) if isinstance(v, list) else v for k, v in settings.items()}

def main():
    settings, programmed = copy(FACTORY), copy(FACTORY)

    def answer(msg):
        nonlocal settings, programmed
        msg_id, channel = msg[1], settings[4]
        if msg_id == 60:
            return frame(0xBC, 0, *struct.pack('>i', settings[60][channel])), True
        if any(key == msg_id for key, _, _ in SETS.values()):
            return frame(msg_id | 0x80, settings[msg_id]), True
        if msg_id in SETS:
            key, name, accepted = SETS[msg_id]
            if msg_id == 57:
                value = struct.unpack('>i', msg[3:7])[0]
                status = 0 if 430000000 <= value <= 470000000 and value % 6250 == 0 else 1
            else:
                value = msg[-2]
                # GMSK carries a 4800 or 9600 link, 4-level FSK 9600 or 19200.
                combination = (value if key == 44 else settings[44], value if key == 6 else settings[6])
                status = 1 if value not in accepted else (2 if key == 44 else 1) if combination in ((0, 4), (1, 2)) else 0
            if status != 0:
                return frame(msg_id | 0x80, status), True
            if msg_id == 57:
                settings[60][channel] = value
            else:
                settings[key] = value
            print('%s set to %d' % (name, value), flush=True)
            return frame(msg_id | 0x80, status), key != 8  # a new protocol takes over the link
        if msg_id == 70:
            return frame(0xC6, *struct.pack('>h', random.randint(-105, -95))), True
        if msg_id == 30:
            programmed = copy(settings)
            print('programmed', flush=True)
            return frame(0x9E, 0), True
        if msg_id == 29:
            settings = copy(programmed if msg[2] == 0 else FACTORY if msg[2] == 2 else settings)
            programmed = copy(FACTORY) if msg[2] == 2 else programmed
            print('%s reset' % {0: 'cold', 1: 'warm', 2: 'hard'}.get(msg[2], 'cold'), flush=True)
            return frame(0x9D, 0), False
        return b'', True

    serve(sys.argv[1], lambda msg_id: SIZES.get(msg_id, 4 if msg_id in SETS or msg_id == 29 else 3), answer)

if __name__ == '__main__':
    main()
