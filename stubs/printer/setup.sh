#!/bin/sh
# Stand-in for a printer: Mono's print preview (Reminder > Print) needs an installed printer. This
# starts CUPS and adds its PDF printer (Debian's printer-driver-cups-pdf), which keeps what is
# printed as PDF files (in ~/PDF). Needs root and the packages cups-daemon, cups-client and
# printer-driver-cups-pdf.
pgrep -x cupsd >/dev/null || cupsd
sleep 1
lpstat -p PDF >/dev/null 2>&1 || { lpadmin -p PDF -v cups-pdf:/ -E -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd && lpadmin -d PDF; } 2>/dev/null
