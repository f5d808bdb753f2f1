#!/usr/bin/env python3
"""Stand-in for the wseDocRecibo SOAP 1.1 web service (production and integration), which can't be
reached here. It answers RecibeCFD on any path with an acknowledgement computed from the invoice:
ACCEPTED with serie+folio as ReferenceNumber when XMLCFD is a Comprobante with a folio, else REJECTED
with the reason. Usage: wseDocRecibo.py [port] (default 8080); listens on 127.0.0.1 only."""
import sys
import xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, HTTPServer
from xml.sax.saxutils import escape

NS = "{http://www.cfd-receptor.example/}"


def acknowledgement(cfd):
    try:
        root = ET.fromstring(cfd)
    except ET.ParseError as ex:
        return rejected("1", str(ex))
    if root.tag.rsplit("}", 1)[-1] != "Comprobante":
        return rejected("2", "El documento no es un Comprobante")
    if "folio" not in root.attrib:
        return rejected("3", "El Comprobante no tiene folio")
    reference = root.get("serie", "") + root.get("folio")
    return ('<AckErrorApplication documentStatus="ACCEPTED"><ReferenceNumber>%s</ReferenceNumber>'
            '</AckErrorApplication>' % escape(reference))


def rejected(code, description):
    return ('<AckErrorApplication documentStatus="REJECTED"><messageError><errorCode>%s</errorCode>'
            '<errorDescription>%s</errorDescription></messageError></AckErrorApplication>'
            % (code, escape(description)))


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        sys.stderr.write("POST %s\n" % self.path)
        body = self.rfile.read(int(self.headers.get("Content-Length", 0)))
        answer = acknowledgement(ET.fromstring(body).find(".//%sRecibeCFD/%sXMLCFD" % (NS, NS)).text or "")
        data = ('<?xml version="1.0" encoding="utf-8"?><soap:Envelope xmlns:soap="http://schemas.xmlsoap.org/soap/'
                'envelope/"><soap:Body><RecibeCFDResponse xmlns="http://www.cfd-receptor.example/"><RecibeCFDResult>'
                '%s</RecibeCFDResult></RecibeCFDResponse></soap:Body></soap:Envelope>' % escape(answer)).encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "text/xml; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def log_message(self, format, *args):
        pass


if __name__ == "__main__":
    HTTPServer(("127.0.0.1", int(sys.argv[1]) if len(sys.argv) > 1 else 8080), Handler).serve_forever()
