#!/usr/bin/env python3
# Stand-in for a NovAtel GNSS receiver (Smart-AG, Smart6-L, OEM628 ...) on a serial port (the far end of a pty pair),
# as frmNovatel and Mivatix.Gps.SmartAG/Smart6L/SmartMR10/OEM628 use it. It takes abbreviated ASCII commands, one a
# line, and answers each with its port prompt and "<OK" or "<ERROR:..." (a bare "com" is an error, which is how the
# form finds the receiver and the port it is cabled to). Setting commands (sbascontrol, pdpmode, ecutoff,
# selectchanconfig, assignlband, interfacemode, com/serialconfig ...) are kept; "saveconfig" saves them, "reset"
# restores the saved ones and "freset" the factory ones. "log [port] <name> [once|ontime <s>]" outputs on this port
# the NMEA logs gpgga/gpggalong, gpzda, gpgsa, gpgsv (with glgsv) and gpvtg for a fixed position, with the satellites
# that the channel configuration, the elevation mask and the SBAS control let it track; version, lbandinfo,
# lbandtrackstat, terrastarinfo/-status and the kept settings are logged once. Authorization codes and L-band
# subscriptions are always refused.
# Usage: python3 stubs/NovAtelReceiver/NovAtelReceiver.py /dev/ttyUSB96 [lat lon height above sea level]
import datetime, os, re, select, sys, time

PORT = 'COM1'  # the receiver port the cable is on
PORTS = re.compile(r'^(com[1-3]|usb[1-3]|thisport)$', re.I)
FACTORY = {'sbascontrol': 'disable', 'pdpfilter': 'disable', 'pdpmode': 'normal dynamic', 'ecutoff': '5.0',
           'selectchanconfig': '1', 'assignlband': 'idle', 'assignlbandbeam': 'idle', 'psrdiffsource': 'auto any',
           'rtksource': 'auto any', 'pdpvelocityout': 'pdp', 'pppdynamics': 'auto', 'ppptimeout': '360',
           'pppconvergedcriteria': 'total_stddev 0.32', 'pppseed': 'none', 'ggaquality': '0', 'rtktimeout': '60',
           'interfacemode': {'COM1': 'novatel novatel on', 'COM2': 'novatel novatel on', 'COM3': 'novatel novatel on'},
           'serialconfig': {'COM1': '9600 n 8 1 n on', 'COM2': '9600 n 8 1 n on', 'COM3': '9600 n 8 1 n on'}}
NMEA = ('gpgga', 'gpggalong', 'gpzda', 'gpgsa', 'gpgsv', 'gpvtg')
INFO = ('version', 'lbandinfo', 'lbandtrackstat', 'terrastarinfo', 'terrastarstatus')
CHANNELS = {1: (14, 0, 0), 2: (12, 0, 2), 3: (10, 4, 0), 4: (8, 6, 0), 5: (8, 4, 2), 6: (7, 7, 0), 7: (0, 14, 0)}
# (PRN, elevation, azimuth, C/N0) of the satellites in view: GPS, GLONASS (65-96), SBAS (NMEA 33-64)
SKY = ([(2, 65, 40, 48), (5, 41, 120, 46), (12, 23, 300, 42), (15, 8, 200, 36), (18, 3, 80, 33), (21, 50, 250, 47),
        (24, 31, 170, 44), (29, 12, 10, 39), (25, 57, 330, 47), (31, 18, 95, 40)],
       [(65, 44, 60, 45), (66, 27, 140, 42), (72, 6, 220, 34), (73, 61, 290, 46), (74, 15, 20, 38), (80, 35, 180, 43)],
       [(33, 28, 160, 41), (36, 25, 200, 40), (49, 30, 140, 42)])

def copy(settings):
    return {k: dict(v) if isinstance(v, dict) else v for k, v in settings.items()}

def sentence(body):
    cs = 0
    for c in body:
        cs ^= ord(c)
    return '$%s*%02X\r\n' % (body, cs)

def angle(value, width, signs, decimals):
    degrees, minutes = int(abs(value)), (abs(value) - int(abs(value))) * 60
    return '%0*d%0*.*f,%s' % (width, degrees, decimals + 3, decimals, minutes, signs[value < 0])

class Receiver:
    def __init__(self, fd, lat, lon, height):
        self.fd, self.lat, self.lon, self.height = fd, lat, lon, height
        self.settings, self.saved, self.logs = copy(FACTORY), copy(FACTORY), []

    def write(self, text):
        os.write(self.fd, text.encode('ascii'))

    def tracked(self):
        mask = float(self.settings['ecutoff'])
        counts = CHANNELS.get(int(float(self.settings['selectchanconfig'])), CHANNELS[1])
        sbas = self.settings['sbascontrol'].split()[0] == 'enable'
        return [[s for s in sky if s[1] >= mask][:n if i < 2 or sbas else 0] for i, (sky, n) in enumerate(zip(SKY, counts))]

    def header(self, name):
        now = time.time() - 315964800 + 18  # GPS time
        return '<%s %s 0 80.0 FINESTEERING %d %.3f 02000000 3681 15823\r\n' % (name.upper(), PORT, now // 604800, now % 604800)

    def nmea(self, name):
        gps, glo, sbas = self.tracked()
        now = datetime.datetime.utcnow()
        hms = now.strftime('%H%M%S.') + '%02d' % (now.microsecond // 10000)
        used = len(gps) + len(glo)
        hdop = 0.0 if used < 4 else 0.8 * (8.0 / used) ** 0.5
        if name in ('gpgga', 'gpggalong'):
            pairs = ['single', '1', 'waas', '9'] + self.settings['ggaquality'].split()[1:]  # "<n> <type> <code> ..."
            quality = dict(zip(pairs[::2], pairs[1::2]))
            fix = 0 if used < 4 else int(quality['waas' if sbas else 'single'])
            decimals = 7 if name == 'gpggalong' else 4
            return sentence('GPGGA,%s,%s,%s,%d,%02d,%.1f,%.3f,M,47.000,M,,' % (hms, angle(self.lat, 2, 'NS', decimals),
                            angle(self.lon, 3, 'EW', decimals), fix, used, hdop, self.height))
        if name == 'gpzda':
            return sentence('GPZDA,%s,%02d,%02d,%04d,,' % (hms, now.day, now.month, now.year))
        if name == 'gpgsa':
            prns = [s[0] for s in gps + sbas][:12]
            return sentence('GPGSA,M,%d,%s,%.1f,%.1f,%.1f' % (3 if used >= 4 else 1, ','.join(str(p) for p in prns + [''] * (12 - len(prns))),
                            hdop * 1.6, hdop, hdop * 1.3))
        if name == 'gpvtg':
            return sentence('GPVTG,0.000,T,0.000,M,0.000,N,0.000,K,A')
        text = ''  # gpgsv: GPS and SBAS as GPGSV, GLONASS as GLGSV, four satellites a sentence
        for talker, sats in (('GPGSV', gps + sbas), ('GLGSV', glo)):
            groups = [sats[i:i + 4] for i in range(0, len(sats), 4)]
            for i, group in enumerate(groups):
                text += sentence('%s,%d,%d,%02d,%s' % (talker, len(groups), i + 1, len(sats), ','.join('%02d,%02d,%03d,%02d' % s for s in group)))
        return text

    def info(self, name):
        if name == 'version':
            return self.header(name) + '<     1\r\n<          GPSCARD "OEM628" "BMGX15360035V" "OEM060720RN0000" "OEM060600RB0000" "2020/Jan/10" "10:00:00"\r\n'
        band = self.settings['assignlband'].split()
        if name == 'lbandinfo':
            return self.header(name) + '<     %.3f %s 0 0 0 NONE 0 NONE 0\r\n' % (float(band[1]) / 1000 if len(band) > 1 else 0, band[2] if len(band) > 2 else 0)
        if name == 'lbandtrackstat':
            return self.header(name) + '<     1\r\n<          "%s" 0.0 0 00 0 0.000 0.000 0.000 0 0 0 0.0000\r\n' % self.settings['assignlbandbeam'].upper()
        if name == 'terrastarinfo':
            return self.header(name) + '<     "" UNASSIGNED 00000000 0 0 0 0 NONE\r\n'
        if name == 'terrastarstatus':
            return self.header(name) + '<     DENIED %s 0 NONE\r\n' % ('UNLOCKED' if self.settings['assignlbandbeam'] == 'idle' else 'LOCKED')
        value = self.settings[name]
        lines = ['%s %s' % (port, v) for port, v in value.items()] if isinstance(value, dict) else [value]
        return self.header(name) + ''.join('<     %s\r\n' % v.upper() for v in lines)

    def command(self, line):
        words = line.split()
        name, args = words[0].lower(), [w.lower() for w in words[1:]]
        port = None  # the port a command names before its own arguments (log: before the log name)
        if args and PORTS.match(args[0]) and (name != 'log' or len(args) > 1):
            port = args.pop(0).upper().replace('THISPORT', PORT)
        if name == 'log' and args:
            log, trigger = args[0], args[1:2] or ['once']
            if log.startswith('gp') and log not in NMEA or not log.startswith('gp') and log not in INFO + tuple(self.settings):
                return '<ERROR:Invalid Message ID\r\n'
            if log in NMEA and trigger[0] == 'ontime':
                self.logs = [l for l in self.logs if l[:2] != [port or PORT, log]]
                self.logs.append([port or PORT, log, float(args[2]) if len(args) > 2 else 1.0, 0.0])
                return '<OK\r\n'
            return '<OK\r\n' + ((self.nmea(log) if log in NMEA else self.info(log)) if port in (None, PORT) else '')
        if name == 'unlogall':
            self.logs = [l for l in self.logs if port and l[0] != port]
            return '<OK\r\n'
        if name in ('com', 'serialconfig') and args and args[0].isdigit():
            self.settings['serialconfig'][port or PORT] = ' '.join(args)
            return '<OK\r\n'
        if name == 'saveconfig':
            self.saved = copy(self.settings)
            return '<OK\r\n'
        if name in ('freset', 'reset'):  # freset also clears the saved settings
            self.settings, self.logs = copy(FACTORY if name == 'freset' else self.saved), []
            self.saved = copy(self.settings)
            return '<OK\r\n'
        if name in ('pdpfilter', 'rtkcommand') and args == ['reset']:
            return '<OK\r\n'
        if name in self.settings and args:
            if name in ('ecutoff', 'selectchanconfig'):
                float(args[0])  # a number, or the command is refused
            if isinstance(self.settings[name], dict):
                self.settings[name][port or PORT] = ' '.join(args)
            else:
                self.settings[name] = ' '.join(args)
            return '<OK\r\n'
        if name == 'auth':
            return '<ERROR:Invalid authorization code\r\n'
        return '<ERROR:Invalid Message. Field = %d\r\n' % (2 if name in ('com', 'serialconfig') or name in self.settings else 1)

    def run(self):
        buf = b''
        while True:
            if select.select([self.fd], [], [], 0.02)[0]:
                buf += os.read(self.fd, 4096)
                while b'\n' in buf:
                    line, buf = buf.split(b'\n', 1)
                    line = line.decode('ascii', 'replace').strip()
                    if line:
                        print('command:', line, flush=True)
                        try:
                            reply = self.command(line)
                        except (ValueError, IndexError):  # a field that is not a number, or missing
                            reply = '<ERROR:Invalid Message. Field = 2\r\n'
                        self.write('[%s]%s' % (PORT, reply))
            now = time.time()
            for log in self.logs:
                if log[0] == PORT and now >= log[3]:
                    log[3] = log[3] + log[2] if log[3] + log[2] > now else now + log[2]  # on time, or late: from now on
                    self.write(self.nmea(log[1]))

if __name__ == '__main__':
    lat, lon, h = (float(v) for v in sys.argv[2:5]) if len(sys.argv) >= 5 else (52.0, 5.0, 10.0)
    Receiver(os.open(sys.argv[1], os.O_RDWR | os.O_NOCTTY), lat, lon, h).run()
