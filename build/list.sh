#!/usr/bin/env bash
# Runs the list tool (build/tools/Analyze) on the desktop program's files, from the repository's root:
#   build/list.sh diag | fixpoint | gaps [N] | errors <path-prefix> | deps <file>... | usings [path-prefix]
# fixpoint recomputes build/excluded-files.txt; build the solution once before (the tool takes the
# references and the pages' generated code from that build), and once after, to check the list.
# ANALYZE_REFS=<file> names a list of references to use instead (one path a line).
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build build/tools/Analyze -v q -clp:NoSummary -nologo >/dev/null
[ -n "${ANALYZE_REFS:-}" ] || { dotnet msbuild ElsaTia.csproj -t:FindReferenceAssembliesForReferences -getItem:ReferencePathWithRefAssemblies -v:q \
  | python3 -c 'import json,sys; print("\n".join(i["Identity"] for i in json.load(sys.stdin)["Items"]["ReferencePathWithRefAssemblies"]))' \
  > obj/analyze-refs.txt; export ANALYZE_REFS=obj/analyze-refs.txt; }
exec dotnet build/tools/Analyze/bin/Debug/net10.0/Analyze.dll "$@"
