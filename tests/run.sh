#!/usr/bin/env bash
# Runs the built launcher as a user would and looks at what its entries leave behind.
t=$(mktemp -d) && trap 'rm -rf "$t"' EXIT
dotnet build "$(dirname "$0")/../src" -o "$t/bin" -v q -nologo > /dev/null || exit 1
pass=0 fail=0
e() { echo "<e exec=\"$1\" cmd=\"$2\"/>"; }
# run NAME ENTRIES: the exe in a folder of its own, started from another working directory
run() { mkdir "$t/$1" && cp "$t/bin/melsaBex.exe" "$t/$1"; echo "<list>$2</list>" > "$t/$1/startup.xml"
    (cd / && mono "$t/$1/melsaBex.exe"); r=$?; sleep 1; }
check() { if test "${@:2}"; then pass=$((pass+1)); else fail=$((fail+1)); echo "FAIL: $1"; fi; }

run launch "$(e touch "$t/a1 $t/a2")$(e touch "$t/a3")"
check launch -f "$t/a1" -a -f "$t/a2" -a -f "$t/a3"

cp /bin/sleep "$t/melsaBex"; "$t/melsaBex" 60 & sleep 1
run single "$(e touch "$t/b")"
kill $! && wait $! 2> /dev/null
check single ! -e "$t/b"

run blank "<!-- -->$(e "" "")$(e touch "$t/c")"
check blank -f "$t/c"

run nocmd "$(e touch "$t/d1")<e exec=\"touch\"/>$(e touch "$t/d2")"
check nocmd $r = 0 -a -f "$t/d1" -a ! -e "$t/d2"

echo "$pass passed, $fail failed"
[ $fail = 0 ]
