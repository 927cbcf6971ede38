/// <summary>
/// Settings, RhytProp and PlayArp import this namespace; the helpers they use are global.
/// </summary>
namespace PGSdk {
}
