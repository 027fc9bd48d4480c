#!/usr/bin/env bash
# Runs the example caller (EsempioInstallazione.exe, built by `dotnet build`) for each sigla given,
# under Mono and Xvfb, against the SQL Server stand-in, with what the installer finds on Windows:
#  - the stand-in (stubs/SqlServer) on a free TCP port with its SQL Browser on UDP 1434, so that
#    <server>\gis and .\gis resolve; its data stays in bin/Debug/sqldata between runs;
#  - a Mono registry of its own (bin/Debug/registry) holding the Windows version (as ../avvia.sh);
#  - TEMP = bin/Debug/Temp, holding GisFileInstaller\ (the setup stand-in, script1/2.sql) and
#    DB\TOREPLACE.bak, made here once from the creation script and ../DB/TOREPLACE.sql with the
#    stand-in's BACKUP;
#  - windir = bin/Debug/Windows, whose System32 (net.exe and cacls.exe stand-ins) is on the PATH;
#  - ProgramFiles = bin/Debug/Programmi, where the setup stand-in installs.
# The folders GiDesk and GiStudio are made in bin/Debug.
set -euo pipefail
qui="$(cd "$(dirname "$0")" && pwd)"
radice="$(cd "$qui/../.." && pwd)"
bin="$qui/bin/Debug"
[ $# -ge 1 ] || { echo "Uso: $0 <sigla>..." >&2; exit 2; }

export MONO_REGISTRY_PATH="$bin/registry"
chiave="$MONO_REGISTRY_PATH/LocalMachine/software/microsoft/windows nt/currentversion"
mkdir -p "$chiave"
printf '<values>\n<value name="CurrentVersion"\ntype="string">%s</value>\n</values>\n' "${WINDOWS_VERSION:-6.1}" > "$chiave/values.xml"
export TEMP="$bin/Temp" windir="$bin/Windows" ProgramFiles="$bin/Programmi" MONO_IOMAP=all
export PATH="$windir/System32:$PATH"

dotnet build "$radice/stubs/SqlServer/SqlServer.csproj" -v q -nologo >/dev/null
dotnet "$radice/stubs/SqlServer/bin/Debug/SqlServer.dll" --port 0 --data "$bin/sqldata" --browser-port 1434 --parent-pid $$ > "$bin/sqlserver.log" 2>&1 &
sqlserver=$!
trap 'kill $sqlserver 2>/dev/null' EXIT
for i in $(seq 100); do grep -q listening "$bin/sqlserver.log" && break; sleep 0.2; done
cat "$bin/sqlserver.log"

export MODELLO_BAK="$TEMP/GisFileInstaller/DB/TOREPLACE.bak"
if [ ! -f "$MODELLO_BAK" ]; then
    export MODELLO_SQL="$radice/004_GestoreFramework/Crea database BusinessFile6_1_0.SQL" MODELLO_SQL2="$radice/005_GisFileInstaller/DB/TOREPLACE.sql"
    csharp -r:"$bin/Microsoft.SqlServer.Smo.dll" <<'CS'
var s = new Microsoft.SqlServer.Management.Smo.Server();
s.ConnectionContext.LoginSecure = false; s.ConnectionContext.Login = "sa"; s.ConnectionContext.Password = "sa";
s.ConnectionContext.ServerInstance = ".\\gis";
s.Databases["master"].ExecuteNonQuery("CREATE DATABASE [TOREPLACE]");
s.Databases["TOREPLACE"].ExecuteNonQuery(System.IO.File.ReadAllText(Environment.GetEnvironmentVariable("MODELLO_SQL")) + "\nGO\n" + System.IO.File.ReadAllText(Environment.GetEnvironmentVariable("MODELLO_SQL2")));
s.Databases["master"].ExecuteNonQuery("BACKUP DATABASE [TOREPLACE] TO DISK = '" + Environment.GetEnvironmentVariable("MODELLO_BAK") + "'");
s.Databases["master"].ExecuteNonQuery("DROP DATABASE [TOREPLACE]");
CS
    echo "TOREPLACE.bak: $MODELLO_BAK"
fi

cd "$bin"
esito=0
for sigla in "$@"; do
    echo "== $sigla"
    xvfb-run -a mono "$bin/EsempioInstallazione.exe" "$sigla" || esito=$?
done
exit $esito
