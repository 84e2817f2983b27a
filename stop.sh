#!/bin/bash
# Stops what start.sh started (the stand-in, fastcgi-mono-server4 and nginx).
exec "$(dirname "$0")/start.sh" stop
