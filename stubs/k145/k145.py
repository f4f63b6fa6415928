#!/usr/bin/env python3
"""Stand-in for the K145 kit: up to four DS1820 temperature sensors on an RS232 port (2400 baud 8N1),
powered by the port's DTR line.

It makes a pseudo-terminal and links it as COMn in the folder it runs in, so the program's port n opens it.
While the program holds the port open (about a second, so the start-up probe does not count) it sends the
banner "R V1.1 C" ("R V1.1 F" with --fahrenheit), then about once a second one record per sensor:
CR, the sensor number, a space, the temperature padded to 7 characters with two decimals, CR LF.
When the port is closed it stops; the next open starts again with a new banner.

    k145.py [--port N] [--fahrenheit] T1 [T2 [T3 [T4]]]

A line "N T" on standard input sets sensor N to T. Mono needs modemlines.so preloaded to open the port.
"""
import argparse
import os
import select
import signal
import sys
import time
import tty

parser = argparse.ArgumentParser(description="K145 kit stand-in on a pseudo-terminal")
parser.add_argument("--port", type=int, default=1, help="n of the link COMn (default 1)")
parser.add_argument("--fahrenheit", action="store_true", help="speak Fahrenheit")
parser.add_argument("temperatures", type=float, nargs="+", help="one per sensor, at most four")
args = parser.parse_args()
temperatures = args.temperatures[:4]

master, slave = os.openpty()
tty.setraw(slave)
link = "COM%d" % args.port
if os.path.lexists(link):
    os.remove(link)
os.symlink(os.ttyname(slave), link)
os.close(slave)
signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))

hangup = select.poll()
hangup.register(master, select.POLLIN)
inputs = [sys.stdin]
opened = None
next_send = None
try:
    while True:
        if select.select(inputs, [], [], 0.1)[0]:
            line = sys.stdin.readline()
            if not line:
                inputs = []
            else:
                try:
                    sensor, value = line.split()
                    temperatures[int(sensor) - 1] = float(value)
                except (ValueError, IndexError):
                    print("give a line N T: sensor N (1 to %d) reads T" % len(temperatures), file=sys.stderr)
        events = hangup.poll(0)
        if events and events[0][1] & select.POLLHUP:
            opened = next_send = None
            continue
        if events:
            os.read(master, 1024)
        now = time.monotonic()
        if opened is None:
            opened = now
        elif next_send is None and now - opened >= 1:
            os.write(master, b"R V1.1 F" if args.fahrenheit else b"R V1.1 C")
            next_send = now
        elif next_send is not None and now >= next_send:
            records = "".join("\r%d %07.2f\r\n" % (n + 1, t) for n, t in enumerate(temperatures))
            os.write(master, records.encode("ascii"))
            next_send += 1
finally:
    os.remove(link)
