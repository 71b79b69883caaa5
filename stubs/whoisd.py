#!/usr/bin/env python3
"""Stand-in for the remote whois servers: answers port 43 queries from whois-records.txt.

Each server host of the records file gets the loopback address 127.0.1.N (N from 1, in file
order); the local address of a connection tells which host was dialed.
`whoisd.py --hosts` prints those addresses as /etc/hosts lines; `whoisd.py` serves them.
"""
import ipaddress
import os
import socketserver
import sys

RECORDS = os.path.join(os.path.dirname(os.path.abspath(__file__)), "whois-records.txt")


def load():
    hosts = {}
    record = None
    with open(RECORDS) as f:
        for line in f:
            line = line.rstrip("\n")
            if line.startswith("#"):
                continue
            if line.startswith("== "):
                records = hosts.setdefault(line[3:].strip(), [])
                record = None
            elif not line.strip():
                record = None
            elif record is None:
                record = [line]
                records.append(record)
            else:
                record.append(line)
    return {"127.0.1.%d" % n: (host, records) for n, (host, records) in enumerate(hosts.items(), 1)}


def matches(record, query):
    key, _, value = record[0].partition(":")
    value = value.strip()
    if key == "domain":
        return value.lower() == query.lower()
    if key == "inetnum":
        try:
            low, high = (ipaddress.IPv4Address(part.strip()) for part in value.split("-"))
            return low <= ipaddress.IPv4Address(query) <= high
        except ValueError:
            return False
    return False


class Handler(socketserver.StreamRequestHandler):
    def handle(self):
        host, records = self.server.hosts[self.request.getsockname()[0]]
        query = self.rfile.readline().decode("ascii", "replace").strip()
        found = ["\n".join(record) for record in records if matches(record, query)]
        reply = "%% %s\n\n%s\n" % (host, "\n\n".join(found) or "% No entries found")
        self.wfile.write(reply.encode("utf-8"))


if __name__ == "__main__":
    hosts = load()
    if sys.argv[1:] == ["--hosts"]:
        for address, (host, _) in hosts.items():
            print(address, host)
        sys.exit(0)
    socketserver.ThreadingTCPServer.allow_reuse_address = True
    server = socketserver.ThreadingTCPServer(("0.0.0.0", 43), Handler)
    server.hosts = hosts
    server.serve_forever()
