#!/usr/bin/env bash
# build: compile the portal.
set -euo pipefail
cd "$(dirname "$0")"
ROOT=$PWD

build() {
    dotnet build src/Partner.GarreLia.csproj -nologo -v q
}

case "${1:-}" in
    build) build ;;
    *) echo "usage: $0 build" >&2; exit 2 ;;
esac
