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
cp stubs/unins000.exe "$d"
mono "$d/Disinstalla_OHSPrint.exe" --verifica; controlla "verifica con unins000.exe" 0 $?
uscita=$(mono "$d/Disinstalla_OHSPrint.exe"); controlla "avvio" "0 unins000.exe avviato in $d" "$? $uscita"
errore() { # il messaggio va chiuso con Invio, come farebbe l'utente
  mono "$d/Disinstalla_OHSPrint.exe" &
  local messaggio="senza messaggio, "
  timeout 60 xdotool search --sync --name "Disinstalla OHSPrint" key --window %1 Return 2>/dev/null && messaggio= || kill $!
  wait $!; controlla "$1" 1 "$messaggio$?"
}
chmod -x "$d/unins000.exe"; errore "unins000.exe che non parte"
rm "$d/unins000.exe"; errore "unins000.exe mancante"
echo "$passate passed, $fallite failed"
[ $fallite -eq 0 ]
