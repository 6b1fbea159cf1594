#!/usr/bin/env bash
# Recomputes the list of src/ files that do not compile yet (the NotInBuild block of src/PrimitiveTest.csproj):
# starts from every file but the twins kept out for good, builds, drops each file that has an error, and repeats
# until the build is clean. Run from the project's root after stubs/ or src/ changed.
set -u
proj=src/PrimitiveTest.csproj
keep_out="ITestSelectorPaneUI.cs IvtSamplingMeasurementSetupUI.cs"
out=()
for f in $keep_out; do out+=("$f"); done
write() {
  python3 - "$proj" "${out[@]}" <<'PY'
import sys, re
proj, files = sys.argv[1], sorted(set(sys.argv[2:]))
text = open(proj).read()
body = "".join('    <Compile Remove="%s" />\n' % f for f in files)
text = re.sub(r'(    <!-- BEGIN NotInBuild -->\n).*?(    <!-- END NotInBuild -->)', lambda m: m.group(1) + body + m.group(2), text, flags=re.S)
open(proj, "w").write(text)
PY
}
for round in $(seq 1 60); do
  write
  dotnet build "$proj" -nologo -v:q -clp:NoSummary > /tmp/exclusions.log 2>&1 && { echo "clean after $round round(s); ${#out[@]} file(s) out"; exit 0; }
  bad=$(grep -oE 'src/[^/(]+\.cs\([0-9]+,[0-9]+\): error' /tmp/exclusions.log | sed -E 's#src/([^(]+)\(.*#\1#' | sort -u)
  [ -n "$bad" ] || { echo "build fails outside src/:"; grep -E 'error' /tmp/exclusions.log | sort -u | head -20; exit 1; }
  for f in $bad; do out+=("$f"); done
  echo "round $round: $(echo "$bad" | wc -l) more out"
done
exit 1
