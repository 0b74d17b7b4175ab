// Stand-in for the store of the app's settings: no member of it is called.
using EvriLix.Shared.Contracts.AppSettings;

namespace EvriLix.Stubs;

internal class AppSettingsRepository : IAppSettingsRepository;
