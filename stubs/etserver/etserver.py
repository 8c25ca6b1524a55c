#!/usr/bin/env python3
"""Stand-in for an Enemy Territory game server: answers the Quake 3 "getstatus" query.

Usage: etserver.py STATUSFILE HOST:PORT [HOST:PORT ...]
At every request the status is read again from STATUSFILE: its first line is the
\\key\\value... info string, each further line a player ('score ping "name"').
While STATUSFILE is missing the server sends nothing, as an offline server would."""
import selectors
import socket
import sys

HEADER = b"\xff\xff\xff\xff"


def main(status_file, addresses):
    selector = selectors.DefaultSelector()
    for address in addresses:
        host, port = address.rsplit(":", 1)
        sock = socket.socket(socket.AF_INET, socket.SOCK_DGRAM)
        sock.bind((host, int(port)))
        selector.register(sock, selectors.EVENT_READ)
    while True:
        for key, _ in selector.select():
            data, peer = key.fileobj.recvfrom(2048)
            if not data.startswith(HEADER + b"getstatus"):
                continue
            try:
                with open(status_file, "rb") as f:
                    status = f.read().strip(b"\r\n")
            except OSError:
                continue
            key.fileobj.sendto(HEADER + b"statusResponse\n" + status + b"\n", peer)


if __name__ == "__main__":
    if len(sys.argv) < 3:
        sys.exit(__doc__)
    main(sys.argv[1], sys.argv[2:])
