#!/bin/sh
# Builds the program, runs it under Mono with the stand-ins in stubs/ first on PATH, and checks its two jobs.
cd "$(dirname "$0")" || exit 1
dotnet build -nologo -v q src/RemoveIISVroot || exit 1
out=$(PATH="$PWD/stubs:$PATH" mono src/RemoveIISVroot/bin/Debug/net48/RemoveIISVroot.exe)
rc=$? nl='
' pass=0 fail=0
ok() { pass=$((pass + 1)); }
no() { echo "FAIL: $1"; fail=$((fail + 1)); }
case "$out" in *"Configuring SQLDMO${nl}regsvr32 /s- sqldmo.dll$nl"*) ok ;; *) no "registering SQLDMO" ;; esac
case "$rc $out" in "0 "*"Configuring IIS${nl}Finished") ok ;; *) no "removing the IIS virtual directory" ;; esac
[ "$fail" = 0 ] || printf '%s\n' "$out"
echo "$pass passed, $fail failed"
[ "$fail" = 0 ]
