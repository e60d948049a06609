#!/bin/sh
# Starts the kiosk with the stand-ins from stubs/: the mail servers, the .NET 4 registry value
# that fChild checks (Mono keeps its own registry; its mail classes, like .NET 4.0's, send an
# encoded subject as it is) and the default data files in AppData.
set -e
cd "$(dirname "$0")"
bin=src/Keitaiekids/bin/Debug
[ -f $bin/Keitaiekids.exe ] || xbuild /nologo /v:quiet src/Keitaiekids/Keitaiekids.csproj
/usr/bin/python3 stubs/mailstub.py --dir "${MAILSTUB_DIR:-/tmp/mailstub}" --password "${MAILSTUB_PASSWORD:-secret}" &
trap "kill $! 2>/dev/null" EXIT
csharp -e 'Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full","Version","4.0.30319");'
# File.Exists takes the folder name with its backslash literally, XML reading as two folders: one
# folder under both names.
conf="${XDG_CONFIG_HOME:-$HOME/.config}"
data="$conf/Evbenex/kekids"
mkdir -p "$data"
[ -e "$conf/Evbenex\\kekids" ] || ln -s "$data" "$conf/Evbenex\\kekids"
for f in config.xml children.xml; do [ -f "$data/$f" ] || cp $bin/$f "$data/"; done
cd $bin && mono Keitaiekids.exe
