#!/usr/bin/env python3
# Stand-in for a Septentrio AsteRx GNSS receiver on a serial port (the far end of a pty pair), as frmGPS and
# Mivatix.Gps.AsteRx use it: each command line is answered with "$R: <command>" and a prompt; once the receiver
# is told to output SBF (an "sso" command for Group1) it sends PVTGeodetic (v2), ReceiverTime and EndOfPVT
# blocks every 100 ms for a fixed position.
# Usage: python3 stubs/GpsReceiverSim/GpsReceiverSim.py /dev/ttyUSB91 [lat lon height]
import os, select, struct, sys, time, math

def crc16(data):  # CRC-CCITT, initial value 0 (as Crc16Ccitt(InitialCrcValue.Zeros))
    crc = 0
    for b in data:
        crc ^= b << 8
        for _ in range(8):
            crc = ((crc << 1) ^ 0x1021) if crc & 0x8000 else crc << 1
            crc &= 0xFFFF
    return crc

def block(block_id, length, *fields):  # sync "$@", CRC, id, length; fields are (offset, format, values...)
    b = bytearray(length)
    for offset, fmt, *values in fields:
        struct.pack_into('<' + fmt, b, offset, *values)
    struct.pack_into('<HH', b, 4, block_id, length)
    struct.pack_into('<H', b, 2, crc16(b[4:]))
    b[0:2] = b'$@'
    return bytes(b)

def pvt_blocks(lat, lon, h, tow):
    t = time.gmtime()
    # PVTGeodetic v2: mode 4 (RTK fixed), no error, lat/lon in radians, height, 12 satellites, correction age
    return (block(4007, 80, (8, 'ih', tow, 2200), (14, 'BBddd', 4, 0, math.radians(lat), math.radians(lon), h),
                  (74, 'B', 12), (78, 'H', 10)) +
            block(5914, 24, (8, 'ih', tow, 2200), (14, 'bbbbbbbB', t.tm_year % 100, t.tm_mon, t.tm_mday,
                  t.tm_hour, t.tm_min, t.tm_sec, 18, 1)) +
            block(5921, 16, (8, 'ih', tow, 2200)))

def main():
    port = sys.argv[1]
    lat, lon, h = (float(v) for v in sys.argv[2:5]) if len(sys.argv) >= 5 else (52.0, 5.0, 10.0)
    fd = os.open(port, os.O_RDWR | os.O_NOCTTY)
    buf, streaming, tow = b'', False, 0
    while True:
        if select.select([fd], [], [], 0.1)[0]:
            buf += os.read(fd, 4096)
            while b'\n' in buf:
                line, buf = buf.split(b'\n', 1)
                cmd = line.strip().decode('ascii', 'replace')
                if not cmd:
                    continue
                print('command:', cmd, flush=True)
                if cmd.startswith('sso,') and 'Group1' in cmd:
                    streaming = True
                os.write(fd, ('$R: %s\r\n  %s\r\nCOM1>' % (cmd, cmd)).encode())
        if streaming:
            tow += 100
            os.write(fd, pvt_blocks(lat, lon, h, tow))

if __name__ == '__main__':
    main()
