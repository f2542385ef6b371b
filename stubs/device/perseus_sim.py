#!/usr/bin/env python3
"""Stand-in for the Perseus four-port selector: a simulator of its serial protocol on a pseudo-terminal.

It prints the port name to connect to, then answers one reply line per command line:
RR0000 handshake, RQ0000 board number, RV0000 firmware, RX0000 position (P=n), RP000n go to
port n (ER=4 when n is not 1..4), RL000x LEDs, RH0000 home to port 1. Lines typed on stdin:
1..4 (or P=n) switch the port by hand, reported unprompted; E=k or ER=k is sent as a device error,
and after codes 1 to 3 the device has lost its position: it answers RX0000 with that code until
it is homed or moved.
"""
import argparse, os, select, sys, tty

parser = argparse.ArgumentParser(description=__doc__.splitlines()[0])
parser.add_argument("--board", default="3", help="board number answered to RQ0000 (3 = third generation)")
parser.add_argument("--firmware", default="Perseus G2 sim 1.0")
parser.add_argument("--handshake", default="Perseus!", help="reply to RR0000 (without '!' the driver refuses it)")
parser.add_argument("--silent", action="store_true", help="never answer, like a port with nothing on it")
args = parser.parse_args()

master, slave = os.openpty()
tty.setraw(slave)
print(os.ttyname(slave), flush=True)
position, leds, error = 1, True, None


def log(text):
    print(text, file=sys.stderr, flush=True)


def reply(command):
    global position, leds, error
    if command == "RR0000":
        return args.handshake
    if command == "RQ0000":
        return args.board
    if command == "RV0000":
        return args.firmware
    if command == "RN0000":
        return "SN=0001"
    if command == "RX0000":
        return error or "P=%d" % position
    if command == "RH0000":
        position, error = 1, None
        log("homed to port 1")
        return "P=1"
    if command.startswith("RP000"):
        if command[5:] not in ("1", "2", "3", "4"):
            return "ER=4"
        position, error = int(command[5:]), None
        log("moved to port %d" % position)
        return "P=%d" % position
    if command in ("RL0000", "RL0001"):
        leds = command == "RL0001"
        log("LEDs " + ("on" if leds else "off"))
        return "L=%d" % leds
    return "ER=0"


pending = b""
sources = [master, sys.stdin]
while True:
    for source in select.select(sources, [], [])[0]:
        if source is sys.stdin:
            line = sys.stdin.readline()
            if not line:
                sources.remove(sys.stdin)
                continue
            line = line.strip().upper()
            if line.replace("P=", "") in ("1", "2", "3", "4"):
                position, error = int(line[-1]), None
                line = "P=%d" % position
            elif not line.startswith("E"):
                log("type 1..4 to switch the port, or an error code such as ER=1")
                continue
            elif line[-1] in "123":
                error = line
            log("device sends " + line)
            os.write(master, (line + "\n").encode())
            continue
        pending += os.read(master, 1024)
        *lines, pending = pending.replace(b"\r", b"\n").split(b"\n")
        for command in filter(None, lines):
            if not args.silent:
                os.write(master, (reply(command.decode(errors="replace").strip()) + "\n").encode())
