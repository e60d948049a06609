#!/bin/sh
# Builds the program and the tests, starts the mail stand-in and runs the NUnit tests under Xvfb.
set -e
cd "$(dirname "$0")"
xbuild /nologo /v:quiet src/Keitaiekids/Keitaiekids.csproj
bin=src/Keitaiekids/bin/Debug
mcs -target:library -out:$bin/Keitaiekids.Tests.dll -r:$bin/Keitaiekids.exe \
    -r:/usr/lib/cli/nunit.framework-2.6.3/nunit.framework.dll \
    -r:System.Windows.Forms -r:System.Data -r:System.Drawing -r:Mono.Posix tests/Keitaiekids.Tests/*.cs
# The tests start kiosks with data files and a trial date of their own: a new HOME keeps them from
# the user's children list and trial period.
export HOME=$(mktemp -d)
csharp -e 'Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full","Version","4.0.30319");'
export MAILSTUB_DIR=$(mktemp -d) FELICA_CARD_FILE=$(mktemp -u)
/usr/bin/python3 stubs/mailstub.py --dir "$MAILSTUB_DIR" --password secret &
trap "kill $! 2>/dev/null" EXIT
sleep 2
cp /usr/lib/nunit/nunit-console.exe* $bin/
timeout ${TEST_TIMEOUT:-1200} xvfb-run -a mono $bin/nunit-console.exe -nologo -noshadow -labels -xml=TestResult.xml $bin/Keitaiekids.Tests.dll "$@"
