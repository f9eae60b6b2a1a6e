#!/usr/bin/env python3
"""Stand-in for the rebar scanner on its USB serial cable (a device, not rebuilt: a plain stand-in).

It opens a pseudo-terminal, sets it raw and links its slave at PORT, where the program's
SerialPort stand-in (stubs/Instrument/SerialPort.cs) opens it once the device list
(ManagementObjectSearcher.cs, environment variable REBAR_INSTRUMENT_PORT) names it. It prints
each command the program sends: "time" + 4-byte clock + CR LF (shown as the date it sets) and
"data" + CR LF, which it answers with the bytes of DUMP.

    python3 instrument.py DUMP [PORT]      PORT defaults to $REBAR_INSTRUMENT_PORT
"""
import datetime
import os
import pty
import signal
import struct
import sys
import tty


def main():
    dump_path = sys.argv[1]
    port = sys.argv[2] if len(sys.argv) > 2 else os.environ["REBAR_INSTRUMENT_PORT"]
    master, slave = pty.openpty()
    tty.setraw(slave)  # the slave stays open here too, so reads on master never see a hang-up
    if os.path.lexists(port):
        os.remove(port)
    os.symlink(os.ttyname(slave), port)
    signal.signal(signal.SIGTERM, lambda *a: sys.exit(0))
    print("instrument at", port, "->", os.ttyname(slave), flush=True)
    buf = b""
    try:
        while True:
            buf += os.read(master, 4096)
            while True:
                # The clock packet is fixed length: its 4 binary bytes may hold CR or LF.
                if buf.startswith(b"time") and len(buf) >= 10 and buf[8:10] == b"\r\n":
                    # Seconds since 1970-01-01 counted in local time, so read back as UTC.
                    clock = datetime.datetime(1970, 1, 1) + datetime.timedelta(seconds=struct.unpack("<I", buf[4:8])[0])
                    print("time", clock, flush=True)
                    buf = buf[10:]
                elif buf.startswith(b"time") and len(buf) < 10:
                    break
                elif b"\r\n" in buf:
                    command, buf = buf.split(b"\r\n", 1)
                    print(command.decode("latin-1"), flush=True)
                    if command == b"data":
                        with open(dump_path, "rb") as f:
                            data = f.read()
                        sent = data
                        while sent:
                            sent = sent[os.write(master, sent):]
                        print("sent", len(data), "bytes", flush=True)
                else:
                    break
    finally:
        os.remove(port)


if __name__ == "__main__":
    main()
