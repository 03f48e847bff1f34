#!/bin/bash
# Fetches the two test photos from Debian's packages into tests/photos/ (not committed, nothing
# installed): astronaut.png from python3-skimage, messi5.jpg from opencv-doc.
set -e
dir="$(cd "$(dirname "$0")" && pwd)/photos"
[ -f "$dir/astronaut.png" ] && [ -f "$dir/messi5.jpg" ] && exit 0
tmp=$(mktemp -d); chmod 755 "$tmp"
(cd "$tmp" && apt-get download python3-skimage opencv-doc >/dev/null && for deb in *.deb; do dpkg -x "$deb" x; done)
mkdir -p "$dir"
cp "$(find "$tmp/x" -name astronaut.png | head -1)" "$(find "$tmp/x" -name messi5.jpg | head -1)" "$dir/"
rm -rf "$tmp"
