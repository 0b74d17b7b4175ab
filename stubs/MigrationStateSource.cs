// Stand-in for the native core's report of the account's migration state: it keeps the state's name
// in the file migration-state in the program's data folder; no file means Unqualified.
using System.IO;
using evdelin;

namespace EvriLix.Stubs;

internal class MigrationStateSource
{
    private readonly string _stateFile;

    public MigrationStateSource(string dataFolder)
    {
        _stateFile = Path.Combine(dataFolder, "migration-state");
    }

    public MigrationState Read()
    {
        return File.Exists(_stateFile)
            ? (MigrationState)Enum.Parse(typeof(MigrationState), File.ReadAllText(_stateFile).Trim(), ignoreCase: true)
            : MigrationState.Unqualified;
    }
}
