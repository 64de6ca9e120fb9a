#!/usr/bin/env python3
"""Course and localized-explanation files as the client downloads them (bizdata/*.xml):
<items value="..." />, the value being base64 of an .ann file in Utilities.EncodeAnn's format
(the bytes 10..16, then the gzip of the UTF-8 XML).
  annxml.py plain.xml wrapped.xml   wraps a plain XML file
  annxml.py -d wrapped.xml          prints the plain XML of a wrapped file"""
import base64, gzip, re, sys

if sys.argv[1] == '-d':
    value = re.search(r'value="([^"]*)"', open(sys.argv[2], encoding='utf-8-sig').read()).group(1)
    sys.stdout.write(gzip.decompress(base64.b64decode(value)[7:]).decode('utf-8'))
else:
    ann = bytes(range(10, 17)) + gzip.compress(open(sys.argv[1], 'rb').read(), mtime=0)
    open(sys.argv[2], 'w').write('<items value="%s" />\n' % base64.b64encode(ann).decode())
