#!/usr/bin/env python3
# Stand-in for a Satel radio modem on a serial port (the far end of a pty pair), as Mivatix.Gps.Satel and frmSatel
# use it: "SL" commands arrive without a line end; "SL&F=<MHz>" sets the frequency and "SL&F?" answers it as
# "<MHz> MHz", "SL@R?" answers the field strength as "-80 dBm", other queries ("SL%S?" ...) a fixed text, and
# every setting is answered "OK".
# Usage: python3 stubs/SatelRadio/SatelRadio.py /dev/ttyUSB91
import os, select, sys

ANSWERS = {'%S?': '123456789', '%V?': '3.78.5', '%D?': 'SATELLINE-EASy', '%H?': '5', '@R?': '-80 dBm'}

def main():
    fd = os.open(sys.argv[1], os.O_RDWR | os.O_NOCTTY)
    freq, buf = '438.00000', ''
    while True:
        if select.select([fd], [], [], 0.05)[0]:  # a command is whole once the line is quiet for 50 ms
            buf += os.read(fd, 256).decode('ascii', 'replace')
            continue
        commands, buf = buf.split('SL'), ''
        for cmd in (c for c in commands if c):
            print('command: SL' + cmd, flush=True)
            if cmd.startswith('&F='):
                freq, answer = '%.5f' % float(cmd[3:]), 'OK'
            elif cmd == '&F?':
                answer = freq + ' MHz'
            else:
                answer = ANSWERS.get(cmd, 'OK')
            os.write(fd, (answer + '\r\n').encode())

if __name__ == '__main__':
    main()
