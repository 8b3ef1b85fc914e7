#!/usr/bin/env bash
# Buduje witrynę, uruchamia ją przez run.sh i sprawdza testami z tests/; kończy się błędem, gdy test nie przejdzie
# albo witryna nie wstanie.
cd "$(dirname "$0")" && mkdir -p run || exit 1
dotnet build src || exit 1
./run.sh > run/witryna.log 2>&1 &
witryna=$!
trap 'kill $witryna 2>/dev/null' EXIT
for proba in $(seq 60); do
    curl -sf -o /dev/null http://localhost:8080/WebForm1.aspx && break
    if [ "$proba" = 60 ] || ! kill -0 $witryna 2>/dev/null; then
        echo "Witryna nie odpowiada:"; cat run/witryna.log; exit 1
    fi
    sleep 2
done
dotnet test tests
