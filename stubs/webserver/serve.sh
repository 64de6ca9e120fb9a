#!/bin/sh
# Stand-in for the course maker's web server (Utilities.defaultUrl; App.config defaultUrl points here):
# a static web server on 127.0.0.1:8765 over www/ (or the folder given), which holds what the client
# downloads: puredata/channels.xml, bizdata/<file>.xml, bizdata/<course>/<language>.xml. www/ is also
# the back-end web folder (App.config backEndWEB) that Dictionary Support publishes into.
exec python3 -m http.server 8765 --bind 127.0.0.1 --directory "${1:-$(dirname "$0")/www}"
