#!/usr/bin/env bash
# Publishes an installation folder at a version: the single-file launcher Play, the game in
# runtime/, and install-manifest.json listing every file with its size. With --pack, also packs the
# folder as the release archive CastlevaniaChronicles-VERSION-linux-x64.tar.gz into RELEASEDIR,
# as the release service stand-in (stubs/ReleaseService) serves it.
#   scripts/publish.sh 1.0.0 /tmp/chronicles/install
#   scripts/publish.sh 1.0.1 /tmp/chronicles/build-1.0.1 --pack /tmp/chronicles/releases
set -euo pipefail
if [[ $# -ne 2 && ! ( $# -eq 4 && $3 == --pack ) ]] || [[ ! $1 =~ ^[0-9]+\.[0-9]+\.[0-9]+$ ]]; then
    echo "usage: $0 VERSION OUTDIR [--pack RELEASEDIR]" >&2
    exit 2
fi
version=$1
here=$(cd "$(dirname "$0")/.." && pwd)
mkdir -p "$2"
out=$(cd "$2" && pwd)
rid=linux-x64

# Play is one file (its native libraries included), so the update helper's copy of it is complete.
dotnet publish "$here/ChroniclesLauncher/Play.csproj" -c Release -r $rid --self-contained \
    -p:PublishSingleFile=true -p:IncludeNativeLibrariesForSelfExtract=true -p:DebugType=none -p:Version="$version" -o "$out"
dotnet publish "$here/Recompiled/CastlevaniaChronicles.csproj" -c Release -r $rid --self-contained \
    -p:DebugType=none -p:Version="$version" -o "$out/runtime"

# The manifest lists every file but itself: {"Version":..,"Rid":..,"Files":[{"Path":..,"Size":..}]}.
rm -f "$out/install-manifest.json"
files=$(cd "$out" && find . -type f ! -name install-manifest.json -printf '%P\t%s\n' | LC_ALL=C sort \
    | awk -F'\t' '{ printf "%s{\"Path\":\"%s\",\"Size\":%s}", (NR > 1 ? "," : ""), $1, $2 }')
printf '{"Version":"%s","Rid":"%s","Files":[%s]}\n' "$version" "$rid" "$files" > "$out/install-manifest.json"
echo "Installation $version published to $out"

if [[ $# -eq 4 ]]; then
    mkdir -p "$4"
    archive=$(cd "$4" && pwd)/CastlevaniaChronicles-$version-$rid.tar.gz
    # Entries are relative to the installation folder (Play, runtime/..., install-manifest.json).
    (cd "$out" && tar -czf "$archive" -- *)
    echo "Release archive: $archive"
fi
