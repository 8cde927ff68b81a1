#!/usr/bin/env python3
"""Stand-in for the meter: a Modbus slave for trying and testing the program without a device.

It serves the same registers over
  --link PATH     a pseudo terminal in raw mode, linked at PATH (type PATH as the serial port);
  --rtu-tcp PORT  RTU frames over TCP on 127.0.0.1 (the network link, TcpData);
  --mbap-tcp PORT Modbus TCP on 127.0.0.1 (the ARTU100 IP link, Modbus_Tcp).
Registers start from --registers FILE (one "address value" a line, decimal or 0x hex; unset
registers read 0) and keep what is written. It answers any device address with:
  03 read, 02 read inputs (2 bytes per 16), 06 echo, 0x10 and 0xAA store (8-byte answer),
  0x11 relay read (the relay word is register 0x11), and "01 BB 55 v" (6-byte echo).
--fault crc answers with a broken CRC, --fault mute does not answer. Each request is printed
in hex on standard output.
"""
import argparse, os, pty, select, socket, sys, threading, tty

registers = {}
lock = threading.Lock()
fault = None


def crc16(data):
    crc = 0xFFFF
    for b in data:
        crc ^= b
        for _ in range(8):
            crc = (crc >> 1) ^ 0xA001 if crc & 1 else crc >> 1
    return bytes([crc & 0xFF, crc >> 8])


def words(start, count):
    with lock:
        return b"".join(registers.get((start + i) & 0xFFFF, 0).to_bytes(2, "big") for i in range(count))


def store(start, data):
    with lock:
        for i in range(len(data) // 2):
            registers[(start + i) & 0xFFFF] = int.from_bytes(data[2 * i:2 * i + 2], "big")


def answer(pdu):
    """Takes address + function + data (no CRC) and gives the reply the same way, or None."""
    addr, fn = pdu[0], pdu[1]
    if fn == 0xBB:
        return pdu
    reg = int.from_bytes(pdu[2:4], "big")
    count = int.from_bytes(pdu[4:6], "big")
    if fn == 0x03:
        return bytes([addr, fn, 2 * count]) + words(reg, count)
    if fn == 0x02:
        return bytes([addr, fn, count // 8]) + words(reg, count // 16)
    if fn == 0x06:
        store(reg, pdu[4:6])
        return pdu[:6]
    if fn in (0x10, 0xAA):
        store(reg, pdu[7:7 + 2 * count])
        return pdu[:6]
    if fn == 0x11:
        return bytes([addr, fn, 10]) + words(0x11, 1) + bytes(8)
    return None


def frame_length(buf):
    """Length of the RTU request at the start of buf, or 0 while it is incomplete."""
    if len(buf) < 2:
        return 0
    fn = buf[1]
    if fn == 0xBB:
        n = 6
    elif fn == 0x11:
        n = 12
    elif fn in (0x10, 0xAA):
        n = 9 + buf[6] if len(buf) >= 7 else 0
    else:
        n = 8
    return n if n and len(buf) >= n else 0


def rtu_reply(frame):
    print("request", frame.hex(" "), flush=True)
    if crc16(frame[:-2]) != frame[-2:] or fault == "mute":
        return b""
    reply = answer(frame[:-2])
    if reply is None:
        return b""
    crc = crc16(reply)
    if fault == "crc":
        crc = bytes([crc[0] ^ 0xFF, crc[1]])
    return reply + crc


def reader(source, recv):
    """read(timeout) for serve_rtu: the bytes that came, b"" at the end, None after a silence."""
    return lambda timeout: recv() if select.select([source], [], [], timeout)[0] else None


def serve_rtu(read, write):
    buf = b""
    while True:
        # As a slave ends a frame at a silence on the line, a partial request is dropped when no
        # byte follows it for 50 ms.
        data = read(0.05 if buf else None)
        if data is None:
            buf = b""
            continue
        if not data:
            return
        buf += data
        while True:
            n = frame_length(buf)
            if not n:
                break
            frame, buf = buf[:n], buf[n:]
            reply = rtu_reply(frame)
            if reply:
                write(reply)
        if len(buf) > 300:
            buf = b""


def serve_pty(path):
    master, slave = pty.openpty()
    tty.setraw(slave)
    if os.path.lexists(path):
        os.remove(path)
    os.symlink(os.ttyname(slave), path)
    print("ready", flush=True)
    # The slave end stays open here, so the program can close and reopen the port.
    serve_rtu(reader(master, lambda: os.read(master, 512)), lambda data: os.write(master, data))


def serve_mbap(conn):
    while True:
        head = conn.recv(7)
        if len(head) < 7:
            return
        body = conn.recv(int.from_bytes(head[4:6], "big") - 1)
        print("request", (head + body).hex(" "), flush=True)
        if fault == "mute":
            continue
        reply = answer(head[6:7] + body)
        if reply is not None:
            conn.sendall(head[:4] + (len(reply)).to_bytes(2, "big") + reply)


def listen(port, handler):
    server = socket.socket()
    server.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
    server.bind(("127.0.0.1", port))
    server.listen()
    while True:
        conn, _ = server.accept()
        threading.Thread(target=handler, args=(conn,), daemon=True).start()


def main():
    global fault
    p = argparse.ArgumentParser(description="Modbus meter stand-in")
    p.add_argument("--registers", help="file of 'address value' lines")
    p.add_argument("--link", help="path to link the pseudo terminal at")
    p.add_argument("--rtu-tcp", type=int, help="TCP port for RTU frames")
    p.add_argument("--mbap-tcp", type=int, help="TCP port for Modbus TCP")
    p.add_argument("--fault", choices=["crc", "mute"])
    a = p.parse_args()
    fault = a.fault
    if a.registers:
        for line in open(a.registers):
            parts = line.split("#")[0].split()
            if len(parts) == 2:
                registers[int(parts[0], 0)] = int(parts[1], 0)
    if a.rtu_tcp:
        threading.Thread(target=listen, daemon=True, args=(a.rtu_tcp, lambda c: serve_rtu(reader(c, lambda: c.recv(512)), c.sendall))).start()
    if a.mbap_tcp:
        threading.Thread(target=listen, daemon=True, args=(a.mbap_tcp, serve_mbap)).start()
    if a.link:
        serve_pty(a.link)
    else:
        print("ready", flush=True)
        threading.Event().wait()


if __name__ == "__main__":
    main()
