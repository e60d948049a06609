#!/usr/bin/python3
"""Stand-in mail servers for this machine (the real SMTP/POP3 servers are not here).
SMTP (aiosmtpd) stores each received message as a .eml file in a folder; a tiny POP3 server
answers the greeting, USER, PASS (refusing a wrong password), STAT and QUIT for POP before SMTP.
Usage: mailstub.py [--smtp-port 2525] [--pop-port 1110] [--dir /tmp/mailstub] [--password PW]"""
import argparse, asyncio, os, time
from aiosmtpd.controller import Controller

ap = argparse.ArgumentParser()
ap.add_argument("--smtp-port", type=int, default=2525)
ap.add_argument("--pop-port", type=int, default=1110)
ap.add_argument("--dir", default="/tmp/mailstub")
ap.add_argument("--password", default="")
args = ap.parse_args()
os.makedirs(args.dir, exist_ok=True)


class Store:
    async def handle_DATA(self, server, session, envelope):
        name = os.path.join(args.dir, "%d.eml" % time.time_ns())
        with open(name, "wb") as f:
            f.write(envelope.original_content)
        return "250 OK"


async def pop3(reader, writer):
    writer.write(b"+OK ready\r\n")
    while True:
        line = (await reader.readline()).decode("ascii", "replace").strip()
        if not line:
            break
        cmd, _, arg = line.partition(" ")
        ok = cmd.upper() != "PASS" or arg == args.password
        writer.write(b"+OK\r\n" if ok else b"-ERR invalid password\r\n")
        await writer.drain()
        if cmd.upper() == "QUIT":
            break
    writer.close()


async def main():
    Controller(Store(), hostname="127.0.0.1", port=args.smtp_port).start()
    server = await asyncio.start_server(pop3, "127.0.0.1", args.pop_port)
    async with server:
        await server.serve_forever()

asyncio.run(main())
