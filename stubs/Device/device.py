#!/usr/bin/env python3
"""Stand-in for the program's measuring device (an ER832 on a serial port), not a rebuilt device.

It serves a pseudo-terminal, linked at a stable path (--port) that SERIALPORT field 1 names, and
answers the commands the program sends from its own state. Each command ends with CR, LF or CRLF (a
line typed in the COM test window ends with LF under Mono); the reply is the echo with CRLF, any
output lines with CRLF and the prompt "ER832> ", written at once.
  version              "Version ER832 100"
  set temp V, set tc on|off, set hb N V, set ex V, set f N, save    stored, no output
  cal channel 1 get    a header, then one "CAL Channel 1 Point k, ..." line per stored point
  cal set N V          stores calibration point N (1 or 2), its prompt 250 ms after the echo
  cal remove N         drops point N (point 2 moves to 1)
  r                    one line: the channel readings (rising lines, channel k from 0.1*k to
                       0.1*k + 0.05, starting again every 50 reads, so that no two reads in a row
                       are equal), the temperature, then each heat block's set point ("0.0"
                       while that block is off)
Mono opens the pty as a serial port only with ioctlshim.so preloaded (see ioctlshim.c).
"""
import argparse, os, pty, re, time, tty

ap = argparse.ArgumentParser(description=__doc__.splitlines()[0])
ap.add_argument("--port", default="/tmp/ttyCALDERA")
ap.add_argument("--channels", type=int, default=16)
ap.add_argument("--heatblocks", type=int, default=2)
opt = ap.parse_args()

state = {"temp": 22.5, "set temp": 37.0, "tc": False, "ex": "", "f": "", "n": 0}
hb_set = [0.0] * opt.heatblocks
cal = [None, None]


def channel(i):
    return "%.4f" % (0.1 * (i + 1) + 0.001 * (state["n"] % 50))


def reading():
    # Each read moves the curves one step on and the temperature half way to its set point.
    state["n"] += 1
    state["temp"] += ((state["set temp"] if state["tc"] else 22.5) - state["temp"]) / 2
    return " ".join([channel(i) for i in range(opt.channels)] + ["%.1f" % t for t in [state["temp"]] + hb_set])


def answer(cmd):
    w = cmd.split()
    if w == ["version"]:
        return ["Version ER832 100"]
    if w == ["r"]:
        return [reading()]
    if w[:2] == ["cal", "channel"] and w[3:] == ["get"]:
        return ["Calibration points of channel 1"] + [
            "CAL Channel 1 Point %d, reading %s value %s" % (k + 1, p[0], p[1]) for k, p in enumerate(cal) if p]
    if w[:2] == ["cal", "set"] and len(w) == 4 and w[2] in ("1", "2"):
        float(w[3])
        cal[int(w[2]) - 1] = (channel(0), w[3])
        return []
    if w == ["cal", "remove", "1"]:
        cal[:] = [cal[1], None]
        return []
    if w == ["cal", "remove", "2"]:
        cal[1] = None
        return []
    if w[:2] == ["set", "temp"] and len(w) == 3:
        state["set temp"] = float(w[2])
        return []
    if w[:2] == ["set", "tc"] and len(w) == 3 and w[2] in ("on", "off"):
        state["tc"] = w[2] == "on"
        return []
    if w[:2] == ["set", "hb"] and len(w) == 4:
        if 1 <= int(w[2]) <= opt.heatblocks:
            hb_set[int(w[2]) - 1] = float(w[3])
        return []
    if w[:2] in (["set", "ex"], ["set", "f"]) and len(w) == 3:
        state[w[1]] = w[2]
        return []
    if w in (["save"], []):
        return []
    return ["ERROR Unknown command: " + cmd]


master, slave = pty.openpty()
tty.setraw(slave)  # kept open, so the pty lives on between the program's opens and closes
if os.path.lexists(opt.port):
    os.remove(opt.port)
os.symlink(os.ttyname(slave), opt.port)
print("device on", opt.port, "->", os.ttyname(slave), flush=True)
pending = b""
while True:
    pending += os.read(master, 4096)
    while end := re.search(b"\r\n?|\n", pending):
        line, pending = pending[:end.start()], pending[end.end():]
        cmd = line.decode("ascii", "replace")
        try:
            out = answer(cmd)
        except ValueError:
            out = ["ERROR Invalid parameter: " + cmd]
        reply = "".join(s + "\r\n" for s in [cmd] + out).encode() + b"ER832> "
        if cmd.split()[:2] == ["cal", "set"]:
            # Storing a point takes the device a moment: its prompt follows the echo 250 ms later.
            os.write(master, reply[:len(cmd) + 2])
            reply = reply[len(cmd) + 2:]
            time.sleep(0.25)
        os.write(master, reply)
