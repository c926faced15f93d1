#!/usr/bin/env python3
"""Stand-in for the network queue-ticket printer (a device).

Answers the discovery probe "ZY0001FIND" on UDP 1460 with "ZY0001FOUND", its MAC, two bytes,
then its IPv4 address, mask and gateway, taken from the arguments. Takes TCP connections on
9100 and appends every byte received to --out, printing each chunk in hex on stdout.
"""
import argparse
import ipaddress
import socket
import sys
import threading


def reply(args):
    mac = bytes(int(part, 16) for part in args.mac.split(':'))
    return (b'ZY0001FOUND' + mac + b'\x00\x00' + ipaddress.IPv4Address(args.ip).packed
            + ipaddress.IPv4Address(args.mask).packed + ipaddress.IPv4Address(args.gateway).packed)


def answer_probes(args):
    udp = socket.socket(socket.AF_INET, socket.SOCK_DGRAM)
    udp.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
    udp.bind(('', 1460))
    while True:
        data, sender = udp.recvfrom(1024)
        if data == b'ZY0001FIND':
            udp.sendto(reply(args), sender)
            print('probe from %s:%d answered as %s' % (sender[0], sender[1], args.ip), flush=True)


def take_ticket(conn, sender, args):
    with conn:
        while True:
            data = conn.recv(4096)
            if not data:
                break
            with open(args.out, 'ab') as out:
                out.write(data)
            print('data from %s: %s' % (sender[0], data.hex()), flush=True)
    print('closed %s' % sender[0], flush=True)


def main():
    parser = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    parser.add_argument('--ip', required=True, help='the address the printer reports')
    parser.add_argument('--mask', default='255.255.255.0')
    parser.add_argument('--gateway', default='0.0.0.0')
    parser.add_argument('--mac', default='02:00:00:00:00:01')
    parser.add_argument('--out', default='printer-received.bin', help='file the received bytes go to')
    args = parser.parse_args()
    threading.Thread(target=answer_probes, args=(args,), daemon=True).start()
    tcp = socket.socket(socket.AF_INET, socket.SOCK_STREAM)
    tcp.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
    tcp.bind(('', 9100))
    tcp.listen(5)
    print('printer %s listening on UDP 1460 and TCP 9100' % args.ip, flush=True)
    while True:
        conn, sender = tcp.accept()
        print('connected from %s' % sender[0], flush=True)
        threading.Thread(target=take_ticket, args=(conn, sender, args), daemon=True).start()


if __name__ == '__main__':
    try:
        main()
    except KeyboardInterrupt:
        sys.exit(0)
