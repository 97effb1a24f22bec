#!/usr/bin/env bash
# Builds the parts that are in the build and runs every NUnit fixture in them under Mono.
# Fails when a build or a fixture fails. Run from anywhere; outputs go to bin/.
set -eu -o pipefail
cd "$(dirname "$0")"
# The parts in the build, in the order they depend on each other (README: "Parts").
PARTS="stubs/Stubs.csproj
005_Lannoria/Lannoria.csproj
012_LannoriaSchedule/LannoriaSchedule.csproj
003_LannoriaReport/LannoriaReport.csproj
004_NetVisioManager/NetVisioManager.csproj
006_VISIOMANAGERLib/VISIOMANAGERLib.csproj
009_LannoriaProduct/LannoriaProduct.csproj
010_LannoriaQualification/LannoriaQualification.csproj
007_LannoriaNetwork/LannoriaNetwork.csproj
008_LannoriaBillOfMaterial/LannoriaBillOfMaterial.csproj
002_LannoriaProject/LannoriaProject.csproj
001_LannoriaEngine/LannoriaEngine.csproj
011_Lannoria/LannoriaExport.csproj
013_LannoriaUILogic/LannoriaUILogic.csproj
014_WinForm/WinForm.csproj"
DLLS=""
for p in $PARTS; do
  dotnet build "$p" -nologo -v q -clp:ErrorsOnly
  case "$p" in stubs/*) ;; 014_WinForm/*) DLLS="$DLLS WinForm.exe" ;; *) DLLS="$DLLS $(basename "$p" .csproj).dll" ;; esac
done
cd bin
export MONO_IOMAP=all
set +e
mono "$HOME/.nuget/packages/nunit.consolerunner/3.16.3/tools/nunit3-console.exe" $DLLS --noresult --skipnontestassemblies --agents=1 | tee ../test.log
rc=$?
set -e
# The plain closing line: "N passed, N failed".
sed -n 's/^ *Test Count: [0-9]*, Passed: \([0-9]*\), Failed: \([0-9]*\).*/\1 passed, \2 failed/p' ../test.log
rm -f ../test.log
exit $rc
