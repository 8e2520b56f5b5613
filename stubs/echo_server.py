# Stand-in for the echo server that TCPEchoClient talks to: writes back each line it receives.
import socketserver


class EchoHandler(socketserver.StreamRequestHandler):
    def handle(self):
        for line in self.rfile:
            self.wfile.write(line)


socketserver.ThreadingTCPServer.allow_reuse_address = True
socketserver.ThreadingTCPServer(("127.0.0.1", 6789), EchoHandler).serve_forever()
