#!/bin/bash
# Prove di Disinstalla_OHSPrint.exe, da avviare con: xvfb-run -a tests/prova.sh
cd "$(dirname "$0")/.." && dotnet build -o bin || exit 1
passate=0; fallite=0
controlla() { # nome, atteso, ottenuto
  if [ "$2" = "$3" ]; then passate=$((passate + 1))
  else fallite=$((fallite + 1)); echo "FALLITA: $1: $3"; fi
}
d=$(mktemp -d); cp bin/Disinstalla_OHSPrint.exe "$d"
mono "$d/Disinstalla_OHSPrint.exe" --verifica; controlla "verifica senza unins000.exe" 1 $?
touch "$d/unins000.exe"
mono "$d/Disinstalla_OHSPrint.exe" --verifica; controlla "verifica con unins000.exe" 0 $?
echo "$passate passed, $fallite failed"
[ $fallite -eq 0 ]
