#!/bin/sh
# Stand-in for a printer: Mono's print preview (Reminder > Print) needs an installed printer. This
# starts CUPS and adds its PDF printer (Debian's printer-driver-cups-pdf), which keeps what is
# printed as PDF files (in ~/PDF). Needs root and the packages cups-daemon, cups-client and
# printer-driver-cups-pdf.
pgrep -x cupsd >/dev/null || cupsd
for i in 1 2 3 4 5 6 7 8 9 10; do lpstat -r 2>/dev/null | grep -q "is running" && break; sleep 1; done
lpstat -p PDF >/dev/null 2>&1 || { lpadmin -p PDF -v cups-pdf:/ -E -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd && lpadmin -d PDF; } 2>/dev/null
